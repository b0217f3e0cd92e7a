using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using LanroVel.Database;
using LanroVel.Models;
using LanroVel.ServiceSystem;
using LanroVel.ServiceSystem.UserLogService;
using Microsoft.Win32;

namespace LanroVel.Utils
{
    partial class ExportReport
    {
        /// <summary>
        /// The text report of a USB logger, laid out as spliceTxtContentCom: title, settings,
        /// statistics, one row per alarm level with its results, the marks, then one line per
        /// record. Values go through ValueString, so model 12290 shows °C and °F. Any exception
        /// returns an empty string.
        /// </summary>
        public string spliceTxtContentUsb(Parameters LanroVelar)
        {
            try
            {
                Encoding gb2312 = Encoding.GetEncoding("gb2312");
                StringBuilder expConend = new StringBuilder();

                // Title and creation time placed as in spliceTxtContentCom.
                string title = " ".PadRight(45 - gb2312.GetBytes(T._("数据报告")).Length / 2, ' ') + T._("数据报告");
                expConend.Append(title + Environment.NewLine);
                expConend.Append(" ".PadLeft(title.Length + 15, ' ') + T._("文件创建于:") + DateTime.Now.ToString(Consts.Default.DateTimeFormat) + Environment.NewLine);

                expConend.Append("\r\n" + formateParStr(T._("设备型号"), LanroVelar.ModelDesc));
                expConend.Append("\r\n" + formateParStr(T._("序列号"), LanroVelar.SerialNum));
                expConend.Append("\r\n" + formateParStr(T._("固件版本"), LanroVelar.FirmwareVersionDesc));
                expConend.Append("\r\n" + formateParStr(T._("行程描述"), LanroVelar.TravelDesc));
                expConend.Append("\r\n" + formateParStr(T._("记录间隔"), LanroVelar.IntervalDesc));
                expConend.Append("\r\n" + formateParStr(T._("启动方式"), LanroVelar.StartModelDesc));
                expConend.Append("\r\n" + formateParStr(T._("启动延时"), LanroVelar.DelayTimeDSC));
                expConend.Append("\r\n" + formateParStr(T._("启动时间"), LanroVelar.LoggerStartTimeDSC));
                expConend.Append("\r\n" + formateParStr(T._("停止方式"), LanroVelar.StopModeActualDesc));
                expConend.Append("\r\n" + formateParStr(T._("时区"), LanroVelar.TimeZoneDesc));
                expConend.Append("\r\n" + formateParStr(T._("已记录次数"), LanroVelar.RecordsNumberActual.ToString()));
                expConend.Append("\r\n" + formateParStr(T._("首条记录时间"), LanroVelar.FirstRecordTimeDSC));
                expConend.Append("\r\n" + formateParStr(T._("末条记录时间"), LanroVelar.LastRecordTIimeDSC));
                expConend.Append("\r\n" + formateParStr(T._("记录时长"), getShortTimeDHM(LanroVelar.ElapsedTimeDesc)));

                // With a second sensor, both values share one row as "first/second".
                string sensor1 = "(" + Consts.Public.Sensor1Name + ")";
                bool two = LanroVelar.Sensor2AlarmAviable;
                expConend.Append("\r\n" + formateParStr(T._("最大值") + sensor1, pairUsb(LanroVelar, LanroVelar.MaxTemValue, LanroVelar.MaxHumiValue)));
                expConend.Append("\r\n" + formateParStr(T._("最小值") + sensor1, pairUsb(LanroVelar, LanroVelar.MinTemValue, LanroVelar.MinHumiValue)));
                expConend.Append("\r\n" + formateParStr(T._("平均值") + sensor1, pairUsb(LanroVelar, LanroVelar.AverageTemValue, LanroVelar.AverageHumiValue)));
                expConend.Append("\r\n" + formateParStr(T._("平均动力学温度(MKT)"), ValueString(LanroVelar, LanroVelar.MKTValue, Consts.Public.Sensor1Unit)));
                expConend.Append("\r\n" + formateParStr(T._("首次报警"), LanroVelar.FirstTiggeredTempDSC + (two ? "/" + LanroVelar.FirstTiggeredHumiDSC : "")));
                expConend.Append("\r\n" + formateParStr(T._("合理设定值时间"), getShortTimeDHMS(getReasonableTime(LanroVelar.ReasonableTimeTempDSC))
                    + (two ? "/" + getShortTimeDHMS(getReasonableTime(LanroVelar.ReasonableTimeHumiDSC)) : "")));
                expConend.Append("\r\n");

                // Multiple alarms (mode 2) have three upper and two lower temperature levels,
                // printed from the highest limit down; humidity has level 1 only.
                int upLevels = LanroVelar.AlarmModeTempValue == 2 ? 3 : 1;
                int downLevels = LanroVelar.AlarmModeTempValue == 2 ? 2 : 1;
                for (int i = upLevels - 1; i >= 0; i--)
                {
                    expConend.Append(limitRowUsb(LanroVelar, T._("高于" + (i + 1) + ":") + sensor1, Consts.Public.Sensor1Unit, LanroVelar.UpperLimitTempValue[i],
                        LanroVelar.UnsedUpperSensor1, LanroVelar.UnsedLowerSensor1, LanroVelar.AlarmTypeUpperTempDesc[i], LanroVelar.AlarmDelayUpperTempDesc[i],
                        LanroVelar.TotalTimeUpTempDesc[i], LanroVelar.AlarmEventUpTemp[i], LanroVelar.AlarmStatusUpTempDesc[i]));
                }
                for (int i = 0; i < downLevels; i++)
                {
                    expConend.Append(limitRowUsb(LanroVelar, T._("低于" + (i + 1) + ":") + sensor1, Consts.Public.Sensor1Unit, LanroVelar.LowerLimitTempValue[i],
                        LanroVelar.UnsedUpperSensor1, LanroVelar.UnsedLowerSensor1, LanroVelar.AlarmTypeLowerTempDesc[i], LanroVelar.AlarmDelayLowerTempDesc[i],
                        LanroVelar.TotalTimeDownTempDesc[i], LanroVelar.AlarmEventDownTemp[i], LanroVelar.AlarmStatusDownTempDesc[i]));
                }
                if (two)
                {
                    string sensor2 = "(" + Consts.Public.Sensor2Name + ")";
                    expConend.Append(limitRowUsb(LanroVelar, T._("高于1:") + sensor2, Consts.Public.Sensor2Unit, LanroVelar.UpperLimitHumiValue[0],
                        LanroVelar.UnsedUpperSensor2, LanroVelar.UnsedLowerSensor2, LanroVelar.AlarmTypeUpperHumiDesc[0], LanroVelar.AlarmDelayUpperHumiDesc[0],
                        LanroVelar.TotalTimeUpHumiDesc[0], LanroVelar.AlarmEventUpHumi[0], LanroVelar.AlarmStatusUpHumiDesc[0]));
                    expConend.Append(limitRowUsb(LanroVelar, T._("低于1:") + sensor2, Consts.Public.Sensor2Unit, LanroVelar.LowerLimitHumiValue[0],
                        LanroVelar.UnsedUpperSensor2, LanroVelar.UnsedLowerSensor2, LanroVelar.AlarmTypeLowerHumiDesc[0], LanroVelar.AlarmDelayLowerHumiDesc[0],
                        LanroVelar.TotalTimeDownHumiDesc[0], LanroVelar.AlarmEventDwonHumi[0], LanroVelar.AlarmStatusDownHumiDesc[0]));
                }

                if (LanroVelar.MarkRecord.Count > 0)
                {
                    expConend.Append("\r\n" + T._("标记") + ":\r\n");
                    foreach (string mark in LanroVelar.MarkRecord)
                    {
                        expConend.Append(GetMarkRecord(LanroVelar as USBParameters, mark) + "\r\n");
                    }
                }

                // Model 12290 prints both scales in the temperature column.
                string unit1 = LanroVelar.ModelValue == 12290 ? "°C/°F" : Consts.Public.Sensor1Unit;
                expConend.Append("\r\n\r\n" + T._("序号").PadLeft(10, ' ') + T._("时间").PadLeft(IsWin10 ? 30 : 26, ' '));
                if (two)
                {
                    expConend.Append(T._("温度").PadLeft(9, ' ') + unit1 + T._("湿度").PadLeft(10, ' ') + Consts.Public.Sensor2Unit + "\r\n");
                }
                else
                {
                    expConend.Append(T._("温度").PadLeft(IsWin10 ? 12 : 10, ' ') + unit1 + "\r\n");
                }

                // Id in 10 columns, Time in 30, the first value in 12, the second in 15. A null
                // cell or the error marker prints as "NC".
                for (int i = 0; i < LanroVelar.RecordDT.Rows.Count; i++)
                {
                    DataRow row = LanroVelar.RecordDT.Rows[i];
                    expConend.Append(row["Id"].ToString().PadLeft(10, ' '));
                    expConend.Append(((DateTime)row["Time"]).ToString(Consts.Default.DateTimeFormat).PadLeft(30, ' '));
                    expConend.Append((isErrorUsb(row["Value1"]) ? T._("NC") : ValueString(LanroVelar, i)).PadLeft(12, ' '));
                    if (two)
                    {
                        expConend.Append((isErrorUsb(row["Value2"]) ? T._("NC") : ((float)row["Value2"]).ToString(Consts.Default.OneDecimalPoint)).PadLeft(15, ' '));
                    }
                    expConend.Append("\r\n");
                }
                return expConend.ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        private bool isErrorUsb(object value)
        {
            return value is DBNull || (float)value == Consts.Default.ErrorValueSoftware;
        }

        private string pairUsb(Parameters p, float temp, float humi)
        {
            string value = ValueString(p, temp, Consts.Public.Sensor1Unit);
            if (p.Sensor2AlarmAviable)
            {
                value = value + "/" + ValueString(p, humi, Consts.Public.Sensor2Unit);
            }
            return value;
        }

        /// <summary>
        /// One alarm level: limit, alarm type, delay, time over the limit, alarm events and
        /// status. With alarms off, or a limit at an unused marker, the level prints N/A alone.
        /// </summary>
        private string limitRowUsb(Parameters p, string name, string unit, float limit, float unusedUpper, float unusedLower,
            string type, string delay, string total, int events, string status)
        {
            if (p.AlarmModeTempValue == 0 || limit == unusedUpper || limit == unusedLower)
            {
                return name + Consts.Default.NotApplicable + "\r\n";
            }
            return name + "    " + ValueString(p, limit, unit) + "    " + type
                + "    " + formateParStr(T._("延时"), getShortTimeDHMS(delay))
                + "    " + formateParStr(T._("超限时长"), getShortTimeDHMS(total))
                + "    " + formateParStr(T._("报警次数"), events.ToString()) + "    " + status + "\r\n";
        }

        /// <summary>
        /// Windows 10 and later: only they write CurrentMajorVersionNumber under this key, so it
        /// is missing on older Windows and under Mono.
        /// </summary>
        private bool IsWin10
        {
            get
            {
                return Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "CurrentMajorVersionNumber", null) is int major && major >= 10;
            }
        }

        /// <summary>
        /// Signatures stored for p's data set (serial number and first record time), in Index order.
        /// </summary>
        private List<SignInfo> getSignInfos(Parameters p)
        {
            return FdaStore.GetSignInfos(p.SerialNum, p.FirstRecordTimeValue);
        }

        /// <summary>
        /// User logs stored from p's first record time on, oldest first.
        /// </summary>
        private List<UserLog> getLogInfos(Parameters p)
        {
            return FdaStore.GetUserLogs(p.FirstRecordTimeValue);
        }
    }
}
