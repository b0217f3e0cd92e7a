/*
 * Reads big-endian integers from byte arrays such as device headers. Each method copies the needed
 * bytes and reverses them on little-endian hosts before BitConverter reads them.
 */
using LanroVel.Consts;
using LanroVel.Models;
using LanroVel.Services;
using LanroVel.Utils;
using System;
using System.Windows.Forms;

namespace LanroVel.Utils
{
    class ParseUtil
    {

        /// <summary>
        /// 字节数组--4个字节---转为 Int
        /// </summary>
        /// <param name="srcBytes"> 存储设备的头信息 </param>
        /// <param name="startIndex"></param>
        /// <returns></returns>
        public static int ToInt32(byte[] srcBytes, int startIndex)
        {
            int srcArrayLength = 4;
            byte[] dstBytes = new byte[srcArrayLength];
            try
            {
                // Throws when fewer than four bytes remain from startIndex. The bytes 00 00 01 02
                // read as 258.
                Array.Copy(srcBytes, startIndex, dstBytes, 0, srcArrayLength);
                if (BitConverter.IsLittleEndian)
                {
                    // Reversing puts the most significant byte last, where BitConverter expects it
                    // on little-endian machines.
                    Array.Reverse(dstBytes);
                }
                return BitConverter.ToInt32(dstBytes, 0);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 字节数组--2个字节---转为 Short
        /// </summary>
        /// <param name="srcBytes"> 数据记录的条数</param>
        /// <param name="startIndex"></param>
        /// <returns></returns>
        public static short ToInt16(byte[] srcBytes, int startIndex)
        {
            int srcArrayLength = 2;
            byte[] dstBytes = new byte[srcArrayLength];
            try
            {
                // The high byte comes first, and the result is a signed short, so FF FE gives -2.
                Array.Copy(srcBytes, startIndex, dstBytes, 0, srcArrayLength);
                if (BitConverter.IsLittleEndian)
                {
                    Array.Reverse(dstBytes);
                }
                return BitConverter.ToInt16(dstBytes, 0);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
