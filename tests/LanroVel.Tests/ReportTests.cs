/*
 * Each test builds a downloaded logger as a USBParameters, exports it with ExportReport.ExportTxt
 * to a temporary file and checks fragments of the text. Expected lines are built from the same
 * translated labels, padding widths, units and Default.DateTimeFormat that the report uses, so
 * they stay valid in any language. Public.EnableFDAModule and Public.FDADataPath are process-wide:
 * the FDA test sets both and turns the module off again at its end. A test that does not set the
 * flag relies on its value at the time it runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LanroVel.Consts;
using LanroVel.Database;
using LanroVel.Models;
using LanroVel.ServiceSystem;
using LanroVel.ServiceSystem.UserLogService;
using LanroVel.Services;
using LanroVel.Utils;
using Xunit;

namespace LanroVel.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// The start time is fixed for the whole run, so expected row timestamps can be built as T0
        /// plus minutes.
        /// </summary>
        static readonly DateTime T0 = DateTime.Today.AddDays(-1).AddHours(8);

        // A downloaded logger: one record a minute from start, then its statistics.
        static USBParameters Logger(int model, float[] v1, float[] v2 = null, DateTime? start = null)
        {
            var p = new USBParameters { ProtocolVersion = 40, FirmwareVersionValue = 20 };
            p.ModelValue = model;
            p.SerialNum = "SN" + model;
            p.IntervalValue = 60;
            p.ConfigurationTime = start ?? T0;
            for (int i = 0; i < v1.Length; i++)
            {
                // Row columns are index, time, the sensor 1 value, and the sensor 2 value or
                // DBNull when there is no second sensor.
                p.RecordDT.Rows.Add(i + 1, p.ConfigurationTime.AddMinutes(i), v1[i], v2 == null ? (object)DBNull.Value : v2[i]);
            }
            // CalculateParameters derives the statistics from RecordDT, which is why tests call it
            // again after changing limits.
            p.CalculateParameters();
            return p;
        }

        static string Export(Parameters p)
        {
            string path = Path.GetTempFileName();
            Assert.True(new ExportReport().ExportTxt(new List<Parameters> { p }, path));
            string text = File.ReadAllText(path);
            File.Delete(path);
            return text;
        }

        static string S1(string label) => T._(label) + "(" + Public.Sensor1Name + ")";

        [Fact]
        public void UsbLoggerReportHoldsSettingsStatisticsAlarmsAndRecords()
        {
            Public.EnableFDAModule = false;
            var p = Logger(4116, new[] { 20f, 25.5f, 31f });
            // With the upper limit at 30 and the lower at 10, only 31 is out of range, which gives
            // exactly one alarm count.
            p.AlarmModeTempValue = 1;
            p.UpperLimitTempValue[0] = 30;
            p.LowerLimitTempValue[0] = 10;
            p.CalculateParameters();
            string text = Export(p);
            Assert.Contains(T._("数据报告"), text);
            Assert.Contains(T._("序列号") + ":SN4116", text);
            Assert.Contains(S1("最大值") + ":31.0°C", text);
            Assert.Contains(S1("高于1:") + "    30.0°C    " + T._("单一"), text);
            Assert.Contains(T._("报警次数") + ":1    " + T._("报警") + "\r\n", text);
            Assert.Contains(S1("低于1:") + "    10.0°C", text);
            // Each record row is the timestamp followed by the value right-aligned in 12
            // characters.
            Assert.Contains(T0.AddMinutes(1).ToString(Default.DateTimeFormat) + "25.5".PadLeft(12) + "\r\n", text);
            Assert.DoesNotContain(T._("签名信息"), text);
        }

        // Model 65 is COM-converted; its report shows each lower row's own status, the first
        // temperature alarm before the humidity one, and an average despite an invalid minimum.
        [Fact]
        public void ComConvertedLoggerUsesTheComLayout()
        {
            Public.EnableFDAModule = false;
            // The numbers traced: the temperature average is (20+5+20)/3 = 15.0 and the humidity
            // average is (50+50+90)/3 = 63.3. 5 below 10 at minute 1 is the first temperature
            // alarm, and 90 above 80 at minute 2 is the humidity one.
            var p = Logger(65, new[] { 20f, 5f, 20f }, new[] { 50f, 50f, 90f });
            p.AlarmModeTempValue = 2;
            // Limits 2 and 3 hold the model's unused markers, so only limit 1 is active.
            p.UpperLimitTempValue = new float[] { 30, p.UnsedUpperSensor1, p.UnsedUpperSensor1 };
            p.LowerLimitTempValue = new float[] { 10, p.UnsedLowerSensor1, p.UnsedLowerSensor1 };
            p.UpperLimitHumiValue[0] = 80;
            p.LowerLimitHumiValue[0] = 20;
            p.CalculateParameters();
            // The minimum is overwritten after CalculateParameters so the report sees an invalid
            // value.
            p.MinTemValue = Default.ErrorValueSoftware;
            string text = Export(p);
            string ok = T._("正常"), alarm = T._("报警"), s2 = "(" + Public.Sensor2Name + ")";
            Assert.Contains(S1("高于1:") + "    30.0°C    " + ok + "\r\n", text);
            Assert.Contains(S1("低于1:") + "    10.0°C    " + alarm + "\r\n", text);
            Assert.Contains(T._("高于1:") + s2 + "    80.0%RH    " + alarm + "\r\n", text);
            Assert.Contains(T._("低于1:") + s2 + "    20.0%RH    " + ok + "\r\n", text);
            Assert.Contains(T._("首次报警") + ":" + T0.AddMinutes(1).ToString(Default.DateTimeFormat) + "/" + T0.AddMinutes(2).ToString(Default.DateTimeFormat), text);
            Assert.Contains(S1("平均值") + ":15.0°C/63.3%RH", text);
        }

        [Fact]
        public void FdaModuleAddsTheDataSetsSignaturesAndLaterUserLogs()
        {
            // A fresh data folder on each run keeps signatures and logs from earlier runs out of
            // the report.
            Public.FDADataPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Public.EnableFDAModule = true;
            var p = Logger(4116, new[] { 20f, 21f });
            // Signatures are added out of Index order, and the asserts show the report sorts them
            // by Index and drops those for other serials.
            FdaStore.AddSignInfo(new SignInfo { SerialNum = p.SerialNum, FirstRecordTime = T0, Index = 2, Username = "signer-b", Fullname = "B", Meaning = "approved", Time = T0 });
            FdaStore.AddSignInfo(new SignInfo { SerialNum = p.SerialNum, FirstRecordTime = T0, Index = 1, Username = "signer-a", Fullname = "A", Meaning = "reviewed", Time = T0 });
            FdaStore.AddSignInfo(new SignInfo { SerialNum = "other", FirstRecordTime = T0, Index = 3, Username = "signer-c", Fullname = "C", Meaning = "x", Time = T0 });
            // This log is dated a day before the first record, and the asserts show it is left out
            // of the report.
            FdaStore.AddUserLog(new UserLog { CreatedAt = T0.AddDays(-1), Username = "u", Action = Actions.SYSTEM_EVENT, Details = "before the data" });
            logger.Error(Actions.SYSTEM_EVENT, "disk full");
            string text = Export(p);
            Assert.True(text.IndexOf("signer-a") > text.IndexOf(T._("签名信息")));
            Assert.True(text.IndexOf("signer-b") > text.IndexOf("signer-a"));
            Assert.DoesNotContain("signer-c", text);
            // Audit rows pad the user to 15 characters and the action to 18.
            Assert.Contains(Environment.UserName.PadRight(15) + T._(Actions.SYSTEM_EVENT).PadRight(18) + "disk full", text.Substring(text.IndexOf(T._("审计"))));
            Assert.DoesNotContain("before the data", text);

            // A logger whose data starts tomorrow gets neither a signature section nor an audit
            // section.
            text = Export(Logger(4116, new[] { 20f }, null, DateTime.Now.AddDays(1)));
            Assert.DoesNotContain(T._("签名信息"), text);
            Assert.DoesNotContain(T._("审计"), text);
            Public.EnableFDAModule = false;
        }

        [Fact]
        public void UnusedLimitPrintsNotApplicable()
        {
            var p = Logger(4116, new[] { 20f });
            p.AlarmModeTempValue = 2;
            p.UpperLimitTempValue = new float[] { 30, 35, p.UnsedUpperSensor1 };
            string text = Export(p);
            // An unused limit prints Default.NotApplicable instead of a value.
            Assert.Contains(S1("高于3:") + Default.NotApplicable + "\r\n", text);
            Assert.Contains(S1("高于2:") + "    35.0°C", text);
        }

        [Fact]
        public void SecondSensorGetsItsOwnColumnAndStatistics()
        {
            string text = Export(Logger(4372, new[] { 20f, 22f }, new[] { 55f, 60f }));
            // The second sensor's header and values are padded to 15 characters, after the
            // 12-character first column.
            Assert.Contains(T._("湿度").PadLeft(10) + Public.Sensor2Unit + "\r\n", text);
            Assert.Contains("22.0".PadLeft(12) + "60.0".PadLeft(15) + "\r\n", text);
            Assert.Contains(S1("最大值") + ":22.0°C/60.0%RH", text);
        }

        [Fact]
        public void Model12290ShowsCelsiusAndFahrenheit()
        {
            // With the unit set to Celsius, model 12290 prints both scales: 25 °C gives 25 × 9/5 +
            // 32 = 77.0 °F.
            var p = new USBParameters { ProtocolVersion = 40, FirmwareVersionValue = 20 };
            p.ModelValue = 12290;
            p.SensorTempUnitVAL = (int)MeasureUnit.Celsius;
            p.RecordDT.Rows.Add(1, T0, 25f, DBNull.Value);
            p.CalculateParameters();
            string text = Export(p);
            Assert.Contains(T._("温度").PadLeft(10) + "°C/°F", text);
            Assert.Contains("25.0/77.0".PadLeft(12) + "\r\n", text);
            Assert.Contains(S1("最大值") + ":25.0°C/77.0°F", text);
        }

        [Fact]
        public void ErrorValueRowPrintsNC()
        {
            // The error-value row prints NC and is left out of the statistics, so the minimum is
            // 20.0.
            string text = Export(Logger(4116, new[] { 20f, Default.ErrorValueSoftware }));
            Assert.Contains(T0.AddMinutes(1).ToString(Default.DateTimeFormat) + T._("NC").PadLeft(12) + "\r\n", text);
            Assert.Contains(S1("最小值") + ":20.0°C", text);
        }
    }
}
