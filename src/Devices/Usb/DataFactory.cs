using LanroVel.Models;
using LanroVel.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace LanroVel.Devices.Usb
{
    /// <summary>
    /// The logger's byte protocol. Every report is 64 bytes, byte 0 the command code; [n] is a
    /// byte offset. Multi-byte fields are big-endian. T = Int16 in tenths (23.5 is 235); time =
    /// Int32 seconds since 1970-01-01 on the logger's clock, 0 for none. Delays are in 10 s units.
    ///
    /// Commands, and the replies (byte 0 the code answered):
    ///   0x01 read settings block: [1] block 0-9.     Reply: [1] block, the block from [2].
    ///   0x02 read records: [1] first record Int32, [5] count (at most 6).
    ///        Reply: [1] count n, then n records of 9 bytes from [2]: time, value 1 T, value 2 T,
    ///        flags (bit 0 mark, bit 1 pause). Records are numbered in the order recorded; the
    ///        shadow records follow the others.
    ///   0x03 write settings: [1] packet index, [63] packets in this write; packet i carries
    ///        block i + 1 from [2]. After the last one the logger clears its records and records
    ///        (state 7) for start mode 0, else waits (state 4).       Reply: [1] 0.
    ///   0x04 format: clear the records.                              Reply: [1] 0.
    ///   0x05 stop recording.                        Reply: [1] 0 stopped, 1 not recording.
    ///   0x06 firmware piece: [1] index Int16, [3] pieces Int16, [5] bytes used, [6] up to 58
    ///        bytes of the image (image: [0] model Int16, [2] firmware version, then the code).
    ///                                                                 Reply: [1] 0.
    /// Settings blocks:
    ///   0 identity, read only: [2] model (unsigned Int16), [4] protocol, [5] firmware (tenths),
    ///     [6] product property, [7] serial (12 ASCII), [19] state, [20] configuration time,
    ///     [24] start time, [28] records Int32, [32] shadow records Int32, [36] first record time,
    ///     [40] last record time, [44] battery, [45] actual stop mode
    ///   1 start: [2] clock, [6] interval in s Int32, [10] start mode, [11] timed start,
    ///     [15] start delay Int16
    ///   2 temperature alarms: [2] alarm mode, [3] upper limits 3 T, [9] lower limits 3 T,
    ///     [15] upper types 3, [18] lower types 3, [21] upper delays 3 Int16, [27] lower 3 Int16
    ///   3 humidity alarms: as block 2, [2] unused
    ///   4 options: [2] repeated start, [3] pause, [4] cycle, [5] storage mode, [6] PDF language,
    ///     [7] temporary PDF, [8] display time, [9] CSV, [10] password, [11] stop by button,
    ///     [12] stop by software, [13] sensor type, [14] temperature unit
    ///   5 [2] time zone hour, [3] its minutes, [4] calibration T, [6] humidity calibration T,
    ///     [8] trip text length, [9] trip text (UTF-8, at most 54 bytes)
    ///   6 from protocol 22: [2] key tone, [3] alarm tone, [4] alarm tone interval,
    ///     [5] interval shortened, [6] light, [7] mark function, [8] illumination
    ///   7 device name: [2] length, [3] name (UTF-8, at most 60 bytes)
    ///   8 first sensor's statistics, 9 second sensor's (read only): [2] max T, [4] min T,
    ///     [6] average T, [8] MKT T (block 8), [10] first alarm time, [14] time within the
    ///     level 1 limits in s Int32, [18] upper alarm states 3, [21] lower 3, [24] upper alarm
    ///     events 3 Int16, [30] lower 3 Int16, [36] time over the upper limits 3 Int32 s,
    ///     [48] under the lower limits 3 Int32 s
    /// </summary>
    public static class DataFactory
    {
        /// <summary>
        /// 参数包数
        /// </summary>
        public const int readCFGPacketNumber = 10;

        static readonly DateTime epoch = new DateTime(1970, 1, 1);

        static byte[] Command(int code)
        {
            byte[] b = new byte[64];
            b[0] = (byte)code;
            return b;
        }

        static void Put(byte[] b, int at, int value, int size)
        {
            for (int i = size - 1; i >= 0; i--, value >>= 8)
                b[at + i] = (byte)value;
        }

        static void PutTenths(byte[] b, int at, float[] values)
        {
            for (int i = 0; i < 3; i++)
                Put(b, at + i * 2, (int)Math.Round(values[i] * 10), 2);
        }

        static void PutText(byte[] b, int at, string text, int max)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text ?? "");
            int n = Math.Min(bytes.Length, max);
            b[at] = (byte)n;
            Array.Copy(bytes, 0, b, at + 1, n);
        }

        static int Seconds(DateTime time)
        {
            return time <= epoch ? 0 : (int)(time - epoch).TotalSeconds;
        }

        static DateTime Time(byte[] b, int at)
        {
            return epoch.AddSeconds(ParseUtil.ToInt32(b, at));
        }

        static float Tenths(byte[] b, int at)
        {
            return ParseUtil.ToInt16(b, at) / 10f;
        }

        static float[] Tenths3(byte[] b, int at)
        {
            return new float[] { Tenths(b, at), Tenths(b, at + 2), Tenths(b, at + 4) };
        }

        static int[] Bytes3(byte[] b, int at)
        {
            return new int[] { b[at], b[at + 1], b[at + 2] };
        }

        static int[] Int16s3(byte[] b, int at)
        {
            return new int[] { ParseUtil.ToInt16(b, at), ParseUtil.ToInt16(b, at + 2), ParseUtil.ToInt16(b, at + 4) };
        }

        static int[] Int32s3(byte[] b, int at)
        {
            return new int[] { ParseUtil.ToInt32(b, at), ParseUtil.ToInt32(b, at + 4), ParseUtil.ToInt32(b, at + 8) };
        }

        /// <summary>
        /// 读取参数命令
        /// </summary>
        public static List<byte[]> GetListForParameter()
        {
            List<byte[]> list = new List<byte[]>();
            for (int i = 0; i < readCFGPacketNumber; i++)
            {
                byte[] b = Command(0x01);
                b[1] = (byte)i;
                list.Add(b);
            }
            return list;
        }

        /// <summary>
        /// 解析参数: the settings blocks in the order asked for.
        /// </summary>
        public static USBParameters ParseParameter(List<byte[]> list)
        {
            USBParameters p = new USBParameters();
            byte[] b = list[0];
            // The ModelValue setter reads these two.
            p.ProtocolVersion = b[4];
            p.FirmwareVersionValue = b[5];
            p.ProductProperty = b[6];
            p.ModelValue = (ushort)ParseUtil.ToInt16(b, 2);
            p.SetSerialNum(Encoding.ASCII.GetString(b, 7, 12));
            p.DeviceStateValue = b[19];
            p.ConfigurationTime = Time(b, 20);
            p.LoggerStartTimeValue = Time(b, 24);
            p.RecordsNumberActual = ParseUtil.ToInt32(b, 28);
            p.ShadowNumber = ParseUtil.ToInt32(b, 32);
            p.FirstRecordTimeValue = Time(b, 36);
            p.LastRecordTimeValue = Time(b, 40);
            p.BatteryValue = b[44];
            p.StopModeActualValue = b[45];

            b = list[1];
            p.DeviceTime = Time(b, 2);
            p.IntervalValue = ParseUtil.ToInt32(b, 6);
            p.StartModelValue = b[10];
            p.TimingStart = Time(b, 11);
            p.DelayTimeValue = ParseUtil.ToInt16(b, 15);

            b = list[2];
            p.AlarmModeTempValue = b[2];
            p.UpperLimitTempValue = Tenths3(b, 3);
            p.LowerLimitTempValue = Tenths3(b, 9);
            p.AlarmTypeUpperTempValue = Bytes3(b, 15);
            p.AlarmTypeLowerTempValue = Bytes3(b, 18);
            p.AlarmDelayUpperTempValue = Int16s3(b, 21);
            p.AlarmDelayLowerTempValue = Int16s3(b, 27);

            b = list[3];
            p.UpperLimitHumiValue = Tenths3(b, 3);
            p.LowerLimitHumiValue = Tenths3(b, 9);
            p.AlarmTypeUpperHumiValue = Bytes3(b, 15);
            p.AlarmTypeLowerHumiValue = Bytes3(b, 18);
            p.AlarmDelayUpperHumiValue = Int16s3(b, 21);
            p.AlarmDelayLowerHumiValue = Int16s3(b, 27);

            b = list[4];
            p.RepeatedlyStartValue = b[2];
            p.PauseAllowValue = b[3];
            p.AllowCycleValue = b[4];
            p.StroageModelValue = b[5];
            p.PdfLanguageValue = b[6];
            p.TemporaryPdfValue = b[7];
            p.DisplayTimeValue = b[8];
            p.CsvAllowValue = b[9];
            p.PasswordAllowValue = b[10];
            p.StopModeSetByButtonValue = b[11];
            p.StopModeSetBySoftwareValue = b[12];
            // ModifyParameterRang, run by the unit setter, reads the sensor type.
            p.SensorTypeValue = b[13];
            p.SensorTempUnitVAL = b[14];

            b = list[5];
            p.TimeZoneHour = b[2];
            p.TimeZoneMintue = b[3];
            p.RegulateTValue = Tenths(b, 4);
            p.RegulateHValue = Tenths(b, 6);
            p.TravelDesc = Encoding.UTF8.GetString(b, 9, b[8]);

            b = list[6];
            p.KeyToneAllowValue = b[2];
            p.AlarmToneAllowValue = b[3];
            p.AlarmToneInervalValue = b[4];
            p.IntervalShortenedValue = b[5];
            p.LightValue = b[6];
            p.MarkFuncValue = b[7];
            p.IlluminationValue = b[8];

            b = list[7];
            p.CustomModelDesc = Encoding.UTF8.GetString(b, 3, b[2]);

            b = list[8];
            p.MaxTemValue = Tenths(b, 2);
            p.MinTemValue = Tenths(b, 4);
            p.AverageTemValue = Tenths(b, 6);
            p.MKTValue = Tenths(b, 8);
            p.FirstTiggeredTempValue = Time(b, 10);
            p.ReasonableTimeTempValue = ParseUtil.ToInt32(b, 14);
            p.AlarmStatusUpTempValue = Bytes3(b, 18);
            p.AlarmStatusDownTempValue = Bytes3(b, 21);
            p.AlarmEventUpTemp = Int16s3(b, 24);
            p.AlarmEventDownTemp = Int16s3(b, 30);
            p.TotalTimeUpTempValue = Int32s3(b, 36);
            p.TotalTimeDownTempValue = Int32s3(b, 48);

            b = list[9];
            p.MaxHumiValue = Tenths(b, 2);
            p.MinHumiValue = Tenths(b, 4);
            p.AverageHumiValue = Tenths(b, 6);
            p.FirstTiggeredHumiValue = Time(b, 10);
            p.ReasonableTimeHumiValue = ParseUtil.ToInt32(b, 14);
            p.AlarmStatusUpHumiValue = Bytes3(b, 18);
            p.AlarmStatusDownHumiValue = Bytes3(b, 21);
            p.AlarmEventUpHumi = Int16s3(b, 24);
            p.AlarmEventDwonHumi = Int16s3(b, 30);
            p.TotalTimeUpHumiValue = Int32s3(b, 36);
            p.TotalTimeDownHumiValue = Int32s3(b, 48);

            p.SetAlarmParStatus();
            return p;
        }

        /// <summary>
        /// 读取记录命令: count records from start.
        /// </summary>
        public static byte[] GetListForRecord(int start, int count)
        {
            byte[] b = Command(0x02);
            Put(b, 1, start, 4);
            b[5] = (byte)count;
            return b;
        }

        /// <summary>
        /// 记录转为数据表: at most count rows; marked and paused records also go to MarkRecordList.
        /// </summary>
        public static DataTable ListToDataTable(List<byte[]> list, int count, USBParameters item)
        {
            DataTable dt = Consts.Public.CreateTable();
            item.MarkRecordList.Clear();
            foreach (byte[] b in list)
            {
                for (int i = 0; i < b[1] && dt.Rows.Count < count; i++)
                {
                    int at = 2 + i * 9;
                    DateTime time = Time(b, at);
                    float value1 = Tenths(b, at + 4);
                    float value2 = Tenths(b, at + 6);
                    int flags = b[at + 8];
                    DataRow row = dt.NewRow();
                    row["Id"] = dt.Rows.Count + 1;
                    row["Time"] = time;
                    row["Value1"] = value1;
                    row["Value2"] = item.Sensor2AlarmAviable ? (object)value2 : DBNull.Value;
                    dt.Rows.Add(row);
                    if (flags != 0)
                    {
                        item.MarkRecordList.Add(new Record { Time = time, Temp = value1, Hum = value2, Mark = flags & 1, Pause = (flags >> 1) & 1 });
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// 设置参数包: 5 packets, 6 from protocol 22, 7 when the device name can be set. Code 0
        /// good; 2 a timed start earlier than the logger's time (no packets).
        /// </summary>
        public static Tuple<List<byte[]>, int> GetListForSet(USBParameters item)
        {
            if (item.StartModelValue == 2 && item.TimingStart < Monitor.CUSB.DeviceTime)
            {
                return Tuple.Create<List<byte[]>, int>(null, 2);
            }
            int count = 5;
            if (item.ProtocolVersion >= 22) count = 6;
            if (item.DeviceNameSetAvailable) count = 7;
            List<byte[]> list = new List<byte[]>();
            for (int i = 0; i < count; i++)
            {
                byte[] p = Command(0x03);
                p[1] = (byte)i;
                p[63] = (byte)count;
                list.Add(p);
            }

            byte[] b = list[0];
            Put(b, 2, Seconds(DateTime.Now), 4);
            Put(b, 6, item.IntervalValue, 4);
            b[10] = (byte)item.StartModelValue;
            Put(b, 11, Seconds(item.TimingStart), 4);
            Put(b, 15, item.DelayTimeValue, 2);

            b = list[1];
            b[2] = (byte)item.AlarmModeTempValue;
            PutAlarms(b, item.UpperLimitTempValue, item.LowerLimitTempValue, item.AlarmTypeUpperTempValue, item.AlarmTypeLowerTempValue,
                item.AlarmDelayUpperTempValue, item.AlarmDelayLowerTempValue);
            PutAlarms(list[2], item.UpperLimitHumiValue, item.LowerLimitHumiValue, item.AlarmTypeUpperHumiValue, item.AlarmTypeLowerHumiValue,
                item.AlarmDelayUpperHumiValue, item.AlarmDelayLowerHumiValue);

            b = list[3];
            b[2] = (byte)item.RepeatedlyStartValue;
            b[3] = (byte)item.PauseAllowValue;
            b[4] = (byte)item.AllowCycleValue;
            b[5] = (byte)item.StroageModelValue;
            b[6] = (byte)item.PdfLanguageValue;
            b[7] = (byte)item.TemporaryPdfValue;
            b[8] = (byte)item.DisplayTimeValue;
            b[9] = (byte)item.CsvAllowValue;
            b[10] = (byte)item.PasswordAllowValue;
            b[11] = (byte)item.StopModeSetByButtonValue;
            b[12] = (byte)item.StopModeSetBySoftwareValue;
            b[13] = (byte)item.SensorTypeValue;
            b[14] = (byte)item.SensorTempUnitVAL;

            b = list[4];
            b[2] = (byte)item.TimeZoneHour;
            b[3] = (byte)item.TimeZoneMintue;
            Put(b, 4, (int)Math.Round(item.RegulateTValue * 10), 2);
            Put(b, 6, (int)Math.Round(item.RegulateHValue * 10), 2);
            PutText(b, 8, item.TravelDesc, 54);

            if (count > 5)
            {
                b = list[5];
                b[2] = (byte)item.KeyToneAllowValue;
                b[3] = (byte)item.AlarmToneAllowValue;
                b[4] = (byte)item.AlarmToneInervalValue;
                b[5] = (byte)item.IntervalShortenedValue;
                b[6] = (byte)item.LightValue;
                b[7] = (byte)item.MarkFuncValue;
                b[8] = (byte)item.IlluminationValue;
            }
            if (count > 6)
            {
                PutText(list[6], 2, item.CustomModelDesc, 60);
            }
            return Tuple.Create(list, 0);
        }

        static void PutAlarms(byte[] b, float[] upper, float[] lower, int[] upperTypes, int[] lowerTypes, int[] upperDelays, int[] lowerDelays)
        {
            PutTenths(b, 3, upper);
            PutTenths(b, 9, lower);
            for (int i = 0; i < 3; i++)
            {
                b[15 + i] = (byte)upperTypes[i];
                b[18 + i] = (byte)lowerTypes[i];
                Put(b, 21 + i * 2, upperDelays[i], 2);
                Put(b, 27 + i * 2, lowerDelays[i], 2);
            }
        }

        /// <summary>
        /// 格式化命令
        /// </summary>
        public static byte[] FormatCommand()
        {
            return Command(0x04);
        }

        /// <summary>
        /// 停止命令
        /// </summary>
        public static byte[] StopCommand()
        {
            return Command(0x05);
        }

        /// <summary>
        /// 固件包: the image in pieces of 58 bytes.
        /// </summary>
        public static List<byte[]> GetListForFirmware(byte[] binFile)
        {
            List<byte[]> list = new List<byte[]>();
            int total = (binFile.Length + 57) / 58;
            for (int i = 0; i < total; i++)
            {
                byte[] b = Command(0x06);
                Put(b, 1, i, 2);
                Put(b, 3, total, 2);
                int n = Math.Min(58, binFile.Length - i * 58);
                b[5] = (byte)n;
                Array.Copy(binFile, i * 58, b, 6, n);
                list.Add(b);
            }
            return list;
        }

        /// <summary>
        /// 合理设定值时间: the seconds of the downloaded records within the level 1 limits; -1
        /// where it cannot be worked out (no records, no ideal region, no second sensor).
        /// </summary>
        public static void ReasonableTimeValueParse(USBParameters item, out int reasonableTimeTemp, out int reasonableTimeHumi)
        {
            reasonableTimeTemp = -1;
            reasonableTimeHumi = -1;
            if (item.RecordDT.Rows.Count == 0) return;
            int temp = 0;
            int humi = 0;
            foreach (DataRow row in item.RecordDT.Rows)
            {
                float value1 = (float)row["Value1"];
                if (value1 >= item.LowerLimitTempValue[0] && value1 <= item.UpperLimitTempValue[0]) temp++;
                if (item.Sensor2AlarmAviable)
                {
                    float value2 = (float)row["Value2"];
                    if (value2 >= item.LowerLimitHumiValue[0] && value2 <= item.UpperLimitHumiValue[0]) humi++;
                }
            }
            if (item.IdealRegionViableTemp) reasonableTimeTemp = temp * item.IntervalValue;
            if (item.IdealRegionViableHumi && item.Sensor2AlarmAviable) reasonableTimeHumi = humi * item.IntervalValue;
        }
    }
}
