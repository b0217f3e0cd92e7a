using LanroVel.Devices.Usb;
using LanroVel.Models;
using LanroVel.Monitor;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace LanroVel.Tests
{
    /// <summary>
    /// DataFactory's rules on packets laid out as its header describes.
    /// </summary>
    public class DataFactoryTests
    {
        /// <summary>
        /// Record k of every packet built by Records is stamped Start plus k minutes, so the tests
        /// can compare times with Start.AddMinutes.
        /// </summary>
        static readonly DateTime Start = new DateTime(2024, 5, 1, 8, 0, 0);

        /// <summary>
        /// Writes the lowest byte last and shifts right 8 bits a step, so 17672 in 2 bytes becomes
        /// 0x45 0x08.
        /// </summary>
        static void Put(byte[] b, int at, int value, int size)
        {
            for (int i = size - 1; i >= 0; i--, value >>= 8) b[at + i] = (byte)value;
        }

        /// <summary>
        /// A record reply of n records a minute apart from record first: temperature 20.0 + first
        /// + i tenths, humidity 50.5, the record markAt marked.
        /// </summary>
        static byte[] Records(int first, int n, int markAt = -1)
        {
            // Byte 0 is the records command and byte 1 the count. Each record then takes 9 bytes
            // from byte 2, so at most 6 fit: 2 + 6 * 9 = 56, and a seventh would need 65 bytes.
            byte[] b = new byte[64];
            b[0] = 0x02;
            b[1] = (byte)n;
            for (int i = 0; i < n; i++)
            {
                int at = 2 + i * 9;
                Put(b, at, (int)(Start.AddMinutes(first + i) - new DateTime(1970, 1, 1)).TotalSeconds, 4);
                // The temperature is in tenths, so record 7 holds 207, read as 20.7.
                Put(b, at + 4, 200 + first + i, 2);
                Put(b, at + 6, 505, 2);
                b[at + 8] = (byte)(first + i == markAt ? 1 : 0);
            }
            return b;
        }

        [Fact]
        public void ParseParameterSetsProtocolBeforeTheModelReadsIt()
        {
            var blocks = Enumerable.Range(0, DataFactory.readCFGPacketNumber).Select(i => new byte[64]).ToList();
            Put(blocks[0], 2, 17672, 2);
            blocks[0][4] = 56;
            "EMQ123A00042".Select(c => (byte)c).ToArray().CopyTo(blocks[0], 7);

            USBParameters p = DataFactory.ParseParameter(blocks);

            Assert.True(p.MarkFuncAvailable);
            Assert.Equal("EMQ123A00042", p.SerialNum);
        }

        [Fact]
        public void ListToDataTableTakesAShortLastPacketAndKeepsTheMark()
        {
            // A full packet with records 0-5 is followed by a short one with records 6-7, record 7
            // marked. The expected Id 8 for row 7 shows the ids count from 1.
            var p = new USBParameters { ModelValue = 17672 };
            var dt = DataFactory.ListToDataTable(new List<byte[]> { Records(0, 6), Records(6, 2, markAt: 7) }, 8, p);

            Assert.Equal(8, dt.Rows.Count);
            Assert.Equal(8, dt.Rows[7]["Id"]);
            Assert.Equal(Start.AddMinutes(7), dt.Rows[7]["Time"]);
            Assert.Equal(20.7f, dt.Rows[7]["Value1"]);
            Assert.Equal(50.5f, dt.Rows[7]["Value2"]);
            var mark = Assert.Single(p.MarkRecordList);
            Assert.Equal(Start.AddMinutes(7), mark.Time);
            Assert.Equal(1, mark.Mark);
        }

        [Fact]
        public void ListToDataTableWithoutSecondSensorLeavesValue2Null()
        {
            // Model 1 is taken here as a logger without a second sensor, so its humidity cell is
            // expected to be DBNull even though the packet holds 505.
            var p = new USBParameters { ModelValue = 1 };
            var dt = DataFactory.ListToDataTable(new List<byte[]> { Records(0, 6) }, 6, p);

            Assert.Equal(DBNull.Value, dt.Rows[0]["Value2"]);
        }

        [Fact]
        public void GetListForSetRefusesATimedStartBeforeTheLoggersTime()
        {
            // A timed start (StartModelValue 2) a minute before the logger's time is expected to
            // give code 2 and no packets.
            var p = new USBParameters { ModelValue = 17672, StartModelValue = 2, TimingStart = CUSB.DeviceTime.AddMinutes(-1) };
            var result = DataFactory.GetListForSet(p);

            Assert.Equal(2, result.Item2);
            Assert.Null(result.Item1);
        }

        [Fact]
        public void GetListForSetCountsPacketsByProtocolAndDeviceName()
        {
            var p = new USBParameters { ProtocolVersion = 21 };
            Assert.Equal(5, DataFactory.GetListForSet(p).Item1.Count);
            p.ProtocolVersion = 22;
            Assert.Equal(6, DataFactory.GetListForSet(p).Item1.Count);
            p.DeviceNameSetAvailable = true;
            p.CustomModelDesc = "Dock 4";
            var result = DataFactory.GetListForSet(p);
            Assert.Equal(0, result.Item2);
            Assert.Equal(7, result.Item1.Count);
            Assert.Equal(6, result.Item1[6][2]);
            Assert.Equal((byte)'D', result.Item1[6][3]);
        }

        [Fact]
        public void ReasonableTimeCountsRecordsWithinTheFirstLimits()
        {
            // Only the first level counts, from 20.1 to 20.3. Of the temperatures 20.0 to 20.5,
            // three records fall inside, so 3 * 60 s. Humidity has no alarm mode set and is
            // expected to give -1.
            var p = new USBParameters { ModelValue = 1, AlarmModeTempValue = 1, IntervalValue = 60 };
            p.UpperLimitTempValue = new float[] { 20.3f, 300, 300 };
            p.LowerLimitTempValue = new float[] { 20.1f, -300, -300 };
            p.SetAlarmParStatus();
            p.RecordDT = DataFactory.ListToDataTable(new List<byte[]> { Records(0, 6) }, 6, p);

            DataFactory.ReasonableTimeValueParse(p, out int temp, out int humi);

            Assert.Equal(3 * 60, temp);
            Assert.Equal(-1, humi);
        }
    }
}
