/*
 * Static helpers that trim DateTime values to whole seconds, convert database values to DateTime,
 * and transform single bytes with a key. The date helpers log or show errors and still return a
 * value.
 */
using LanroVel.Consts;
using System;
using System.Windows.Forms;
using LanroVel.Locale;
using LanroVel.Models;
using LanroVel.Services;
using CrawLoggerCs.USB.ProTemp3.Const;

namespace LanroVel.Utils
{
    class Misc
    {
        /// <summary>
        /// Round-trips through "yyyy-MM-dd HH:mm:ss" text, so fractions of a second are dropped,
        /// e.g. 10:15:30.750 becomes 10:15:30. On failure the error is logged and the input is
        /// returned.
        /// </summary>
        public static DateTime GetDBDateTime(DateTime datetime)
        {
            try
            {
                string str = datetime.ToString("yyyy-MM-dd HH:mm:ss");
                datetime = DateTime.Parse(str);
            }
            catch (Exception e)
            {
                logger.Error(Actions.SYSTEM_EVENT, e.ToString());
            }
            return datetime;
        }

        public static DateTime GetDBCurrDateTime()
        {
            DateTime datetime = DateTime.Now;
            try
            {
                string str = datetime.ToString("yyyy-MM-dd HH:mm:ss");
                datetime = DateTime.Parse(str);
            }
            catch (Exception e)
            {
                logger.Error(Actions.SYSTEM_EVENT, e.ToString());
            }
            return datetime;
        }

        /// <summary>
        /// 数据库时间===》
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public static DateTime ConverToLocalDateTime(object datetime)
        {
            // A FormatException shows an error and returns DateTime.MinValue; other conversion
            // exceptions are not caught.
            DateTime datetimeCal = new DateTime();
            try
            {
                datetimeCal = Convert.ToDateTime(datetime);
            }

            catch (FormatException ee)
            {

                Message.ShowError(ee.ToString() +datetime);
            }
            return datetimeCal;
        }

        /// <summary>
        /// 第一次加密（文件到内存）
        /// </summary>
        public static byte DecryptionEncryption1(byte b, byte key)
        {
            byte c = 0;
            byte e = 0;
            byte result1 = 0;
            byte result2 = 0;
            // Swaps b's nibbles, then sets in e every shifted copy of key (key, key>>1, … down to
            // 1) that shares no bit with b, and finally swaps e's nibbles back. With key 0x80 each
            // copy is a single bit, so the result is the complement of b, e.g. 0x0F gives 0xF0.
            result1 = (byte)(b >> 4); //这里>>4为右移4位替换
            result2 = (byte)(b << 4);
            b = (byte)(result1 | result2);
            c = key;
            for (; c > 0; c = (byte)(c >> 1))
            {
                if ((b & c) == 0)
                {
                    e |= c; //比如：b和c都为1的时候，为0（e为二进制末尾0）
                }
            }
            result1 = (byte)(e >> 4); //>>4为右移4位替换
            result2 = (byte)(e << 4);
            e = (byte)(result1 | result2);
            return e;
        }
    }
}
