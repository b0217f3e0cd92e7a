/*
 * Tests of how USBParameters turns its RecordDT readings into statistics, alarm counts, alarm
 * times and display texts, plus its alarm limit checks. Every test builds a logger with Logger,
 * which fills the table with one row per minute from Start, and then calls CalculateParameters or
 * an AlarmLegitimacy method on that object.
 */
using System;
using System.Data;
using LanroVel.Consts;
using LanroVel.Models;
using Xunit;

namespace LanroVel.Tests
{
    /// <summary>
    /// Statistics and alarms from RecordDT, and the alarm limit checks.
    /// </summary>
    public class StatisticsTests
    {
        /// <summary>
        /// Time of the first reading; each later row is one minute after the one before it.
        /// </summary>
        static readonly DateTime Start = new DateTime(2026, 3, 1, 8, 0, 0);

        // Model 21 (one sensor) or 307 (two sensors), 60 s interval, multi-level alarms with
        // H1 30 / L1 10 and the other levels unused.
        static USBParameters Logger(int model, params float[] values)
        {
            var p = new USBParameters { ProtocolVersion = 30, FirmwareVersionValue = 20 };
            p.ModelValue = model;
            p.IntervalValue = 60;
            p.AlarmModeTempValue = 2;
            p.ConfigurationTime = Start;
            // Only level 0 gets a real limit. The other two levels take UnsedUpperSensor1, and the
            // lower limits below do the same with UnsedLowerSensor1.
            p.UpperLimitTempValue = new float[] { 30, p.UnsedUpperSensor1, p.UnsedUpperSensor1 };
            p.LowerLimitTempValue = new float[] { 10, p.UnsedLowerSensor1, p.UnsedLowerSensor1 };
            p.RecordDT = Public.CreateTable();
            for (int i = 0; i < values.Length; i++)
                p.RecordDT.Rows.Add(i + 1, Start.AddMinutes(i), values[i], p.Sensor2AlarmAviable ? (object)(50f + i) : DBNull.Value);
            return p;
        }

        [Fact]
        public void CalculateParameters_GivesStatisticsAlarmsAndTheirTexts()
        {
            var p = Logger(21, 20, 25, 35, 36, 20, 5, 20);

            Assert.True(p.CalculateParameters());

            Assert.Equal(36f, p.MaxTemValue);
            Assert.Equal(5f, p.MinTemValue);
            // Worked number: 20+25+35+36+20+5+20 = 161, and 161/7 = 23.0.
            Assert.Equal("23.0", p.AverageTemDSC);
            Assert.Equal(7, p.RecordsNumberActual);
            Assert.Equal(1, p.AlarmEventUpTemp[0]);
            Assert.Equal(1, p.AlarmEventDownTemp[0]);
            // 35 at minute 2 is the first reading above the upper limit of 30.
            Assert.Equal(Start.AddMinutes(2), p.FirstTiggeredTempValue);
            Assert.Equal("报警", p.AlarmStatusUpTempDesc[0]);
            Assert.Equal("正常", p.AlarmStatusUpTempDesc[1]);
            // The two readings above 30 (35 and 36) are expected to count as two minutes.
            Assert.Equal("0d 0h 2m 0s", p.TotalTimeUpTempDesc[0]);
            // The seven readings span six one-minute gaps.
            Assert.Equal("0d 0h 6m 0s", p.ElapsedTimeDesc);
            Assert.True(p.MKTValue > 23f && p.MKTValue < 36f);
            Assert.Equal(p.MKTValue.ToString("0.0") + "°C", p.MKTDSC);
        }

        [Fact]
        public void AReadingAboveAnOuterLimitFeedsEveryInnerLevel()
        {
            var p = Logger(21, 20, 45, 20);
            p.UpperLimitTempValue = new float[] { 30, 40, 50 };

            p.CalculateParameters();

            // 45 is above 30 and 40 but not above 50, so only the first two levels count an event.
            Assert.Equal(new[] { 1, 1, 0 }, p.AlarmEventUpTemp);
        }

        [Fact]
        public void ACumulativeAlarmSumsExcursionsASingleOneDoesNot()
        {
            // Two excursions of two points each; the delay is 180 s (18 units of 10 s).
            var single = Logger(21, 20, 35, 35, 20, 35, 35, 20);
            // The value is in units of 10 s, so 18 gives the 180 s delay.
            single.AlarmDelayUpperTempValue[0] = 18;
            var cumulative = Logger(21, 20, 35, 35, 20, 35, 35, 20);
            cumulative.AlarmDelayUpperTempValue[0] = 18;
            cumulative.AlarmTypeUpperTempValue[0] = 1;

            single.CalculateParameters();
            cumulative.CalculateParameters();

            Assert.Equal(0, single.AlarmStatusUpTempValue[0]);
            // Each two-point excursion alone stays under the delay, so both are counted as events
            // but no alarm is raised.
            Assert.Equal(2, single.AlarmEventUpTemp[0]);
            Assert.Equal(1, cumulative.AlarmStatusUpTempValue[0]);
            // Summed over both excursions the delay is reached during the second excursion, which
            // starts at minute 4.
            Assert.Equal(Start.AddMinutes(4), cumulative.FirstTiggeredTempValue);
        }

        [Fact]
        public void AnErrorValueRowIsSkippedButCounted()
        {
            var p = Logger(21, 20, Default.ErrorValueSoftware, 22);

            p.CalculateParameters();

            Assert.Equal(20f, p.MinTemValue);
            // The error row is left out of min and average, so the average is (20+22)/2 = 21.
            Assert.Equal(21f, p.AverageTemValue);
            Assert.Equal(3, p.RecordsNumberActual);
        }

        [Fact]
        public void HumidityIsWorkedOutOnlyWithASecondSensor()
        {
            var two = Logger(307, 20, 21, 22);
            var one = Logger(21, 20, 21, 22);

            two.CalculateParameters();
            one.CalculateParameters();

            // The second-sensor values are 50, 51 and 52, giving a maximum of 52 and an average of
            // 51.
            Assert.Equal(52f, two.MaxHumiValue);
            Assert.Equal("51.0", two.AverageHumiDSC);
            Assert.Equal(Default.NotApplicable, one.MaxHumiDSC);
        }

        [Fact]
        public void AnEmptyTableLeavesTheStatisticsAlone()
        {
            var p = Logger(21);

            // With no rows the method returns false and the count stays 0.
            Assert.False(p.CalculateParameters());
            Assert.Equal(0, p.RecordsNumberActual);
        }

        [Fact]
        public void AlarmLegitimacyTemp_ChecksRangeAndGaps()
        {
            var p = Logger(21);
            // The range bounds used below are read after this call.
            p.ModifyParameterRang();

            Assert.True(p.AlarmLegitimacyTemp(new float[] { 30, 40, 50 }, new float[] { 10, 0 }, 3, 2));
            Assert.False(p.AlarmLegitimacyTemp(new float[] { p.AlarmRangeMaxTemp + 1 }, new float[] { 10 }, 1, 1));
            Assert.False(p.AlarmLegitimacyTemp(new float[] { 30 }, new float[] { p.AlarmRangeMinTemp - 1 }, 1, 1));
            // The levels 30 and 30.4 are rejected as too close together.
            Assert.False(p.AlarmLegitimacyTemp(new float[] { 30, 30.4f }, new float[] { 10 }, 2, 1));
            // An upper limit of 8 fails with a lower limit of 7.6 but passes with 7.5, so a gap of
            // 0.5 is enough.
            Assert.False(p.AlarmLegitimacyTemp(new float[] { 8 }, new float[] { 7.6f }, 1, 1));
            Assert.True(p.AlarmLegitimacyTemp(new float[] { 8 }, new float[] { 7.5f }, 1, 1));
            Assert.False(p.AlarmLegitimacyTemp(new float[] { 30 }, new float[] { 10, 9.8f }, 1, 2));
            // Empty arrays with a stated count of 1 are rejected.
            Assert.False(p.AlarmLegitimacyTemp(new float[0], new float[0], 1, 0));
        }

        [Fact]
        public void AlarmLegitimacyHumi_ChecksRangeAndGap()
        {
            var p = Logger(307);

            Assert.True(p.AlarmLegitimacyHumi(60, 59));
            // A gap of 1 between the humidity limits passes, but a gap of 0.5 fails.
            Assert.False(p.AlarmLegitimacyHumi(60, 59.5f));
            Assert.False(p.AlarmLegitimacyHumi(101, 20));
            Assert.False(p.AlarmLegitimacyHumi(60, -1));
        }
    }
}
