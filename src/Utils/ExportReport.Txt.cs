/*
 * Builds a plain-text data report from a logger's Parameters and appends it to a file, and also
 * provides helpers that format temperatures and mark-record text. ExportTxt picks a text builder
 * from the first Parameters' protocol mode and treats an empty result as failure. When the FDA
 * module is on, it adds signature and audit sections, then appends everything to the target file.
 * spliceTxtContentCom writes a centred title, a block of "name:value" lines, limit and alarm
 * lines, a column header and one padded row per record. The text builders catch their own
 * exceptions and return an empty string or false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;
using NPOI.XSSF.UserModel;
using LanroVel.Consts;
using LanroVel.Models;
using LanroVel.Utils;
using LanroVel.Locale;
using LanroVel.ServiceSystem;
using iTextSharp.text.pdf;
using iTextSharp.text;
using LanroVel.ServiceSystem.UserLogService;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using LanroVel.Services;

namespace LanroVel.Utils
{
    partial class ExportReport
    {
        /// <summary>
        /// Returns the whole report as one string, or an empty string if any step throws, which
        /// ExportTxt reads as failure. The second-sensor values and data column appear only when
        /// Sensor2AlarmAviable is true.
        /// </summary>
        public string spliceTxtContentCom(Parameters LanroVelar)
        {
            try
            {
                // GetEncoding throws if the gb2312 code page is not available, and that makes the
                // whole report empty.
                Encoding gb2312 = Encoding.GetEncoding("gb2312"); ;

                string strTemp = " ";
                char cTemp = ' ';

                StringBuilder expConend = new StringBuilder();

                int num = 40;
                // The title is indented to centre it near column 45, using GB2312 byte counts
                // because CJK glyphs fill two columns. If the title stays as four Chinese
                // characters (8 bytes), the pad target is 45 - 4 = 41, the title line is 45
                // characters long and num becomes 60, so the creation time starts 60 columns in.
                num = (strTemp.PadRight(45 - gb2312.GetBytes(T._("数据报告")).Length / 2, cTemp) + T._("数据报告")).Length + 15;
                expConend.Append(strTemp.PadRight(45 - gb2312.GetBytes(T._("数据报告")).Length / 2, cTemp) + T._("数据报告") + Environment.NewLine);
                expConend.Append(strTemp.PadLeft(num, cTemp) + T._("文件创建于:") + DateTime.Now.ToString(Consts.Default.DateTimeFormat) + Environment.NewLine);

                #region
                // Each parameter line carries its CRLF at the front, not the end, so one empty
                // line separates the block from the creation-time line.
                expConend.Append("\r\n" + formateParStr(T._("设备型号"), LanroVelar.ModelDesc));
                expConend.Append("\r\n" + formateParStr(T._("序列号"), LanroVelar.SerialNum));
                expConend.Append("\r\n" + formateParStr(T._("行程描述"), LanroVelar.TravelDesc));
                expConend.Append("\r\n" + formateParStr(T._("记录间隔"), LanroVelar.IntervalDesc));
                expConend.Append("\r\n" + formateParStr(T._("启动时间"), LanroVelar.LoggerStartTimeDSC));
                expConend.Append("\r\n" + formateParStr(T._("手动按键停止"), LanroVelar.ButtonStopAllowDesc));
                // Features the model lacks print NotApplicable instead of their description. The
                // storage and interval tests are negated while the alarm-tone test is not, so the
                // branches appear in opposite order.
                if (!LanroVelar.StroageModelAvailable)
                {
                    expConend.Append("\r\n" + formateParStr(T._("存储方式"), Consts.Default.NotApplicable));
                }
                else
                {
                    expConend.Append("\r\n" + formateParStr(T._("存储方式"), LanroVelar.StroageModelDesc));
                }

                if (LanroVelar.AlarmToneAllowAvailable)
                {
                    expConend.Append("\r\n" + formateParStr(T._("报警音"), LanroVelar.AlarmToneAllowDesc));
                }
                else
                {
                    expConend.Append("\r\n" + formateParStr(T._("报警音"), Consts.Default.NotApplicable));
                }

                if (!LanroVelar.IntervalShortenedAvailable)
                {
                    expConend.Append("\r\n" + formateParStr(T._("超限间隔缩短"), Consts.Default.NotApplicable));
                }
                else
                {
                    expConend.Append("\r\n" + formateParStr(T._("超限间隔缩短"), LanroVelar.IntervalShortenedDesc));
                }

                expConend.Append("\r\n" + formateParStr(T._("已记录次数"), LanroVelar.RecordsNumberActual.ToString()));
                expConend.Append("\r\n" + formateParStr(T._("平均动力学温度(MKT)"), LanroVelar.MKTDSC));
                expConend.Append("\r\n" + formateParStr(T._("首条记录时间"), LanroVelar.FirstRecordTimeDSC));
                expConend.Append("\r\n" + formateParStr(T._("末条记录时间"), LanroVelar.LastRecordTIimeDSC));

                string strTempValue = string.Empty;
                // The max, min and average lines join the sensor-1 value and, with a second
                // sensor, the sensor-2 value with "/". A value equal to ErrorValueSoftware prints
                // NotApplicable in its place, e.g. a valid temperature and an error humidity give
                // MaxTemDSC plus its unit, "/", then NotApplicable.
                if (LanroVelar.MaxTemValue == Consts.Default.ErrorValueSoftware || LanroVelar.MaxTemValue == Consts.Default.ErrorValueSoftware)
                {
                    strTempValue = Consts.Default.NotApplicable;
                }
                else
                {
                    strTempValue = LanroVelar.MaxTemDSC + Consts.Public.Sensor1Unit;
                }
                if (LanroVelar.Sensor2AlarmAviable)
                {
                    if (LanroVelar.MaxHumiValue == Consts.Default.ErrorValueSoftware || LanroVelar.MaxHumiValue == Consts.Default.ErrorValueSoftware)
                    {
                        strTempValue = strTempValue + "/" + Consts.Default.NotApplicable;
                    }
                    else
                    {
                        strTempValue = strTempValue + "/" + LanroVelar.MaxHumiDSC + Consts.Public.Sensor2Unit;
                    }
                }
                // The label names only sensor 1, even when the value also carries the second
                // sensor's reading.
                expConend.Append("\r\n" + formateParStr(T._("最大值") + "(" + Consts.Public.Sensor1Name + ")", strTempValue));

                strTempValue = string.Empty;
                if (LanroVelar.MinTemValue == Consts.Default.ErrorValueSoftware || LanroVelar.MinTemValue == Consts.Default.ErrorValueSoftware)
                {
                    strTempValue = Consts.Default.NotApplicable;
                }
                else
                {
                    strTempValue = LanroVelar.MinTemDSC + Consts.Public.Sensor1Unit;
                }
                if (LanroVelar.Sensor2AlarmAviable)
                {
                    if (LanroVelar.MinHumiValue == Consts.Default.ErrorValueSoftware || LanroVelar.MinHumiValue == Consts.Default.ErrorValueSoftware)
                    {
                        strTempValue = strTempValue + "/" + Consts.Default.NotApplicable;
                    }
                    else
                    {
                        strTempValue = strTempValue + "/" + LanroVelar.MinHumiDSC + Consts.Public.Sensor2Unit;
                    }
                }
                expConend.Append("\r\n" + formateParStr(T._("最小值") + "(" + Consts.Public.Sensor1Name + ")", strTempValue));

                strTempValue = string.Empty;
                if (LanroVelar.AverageTemValue == Consts.Default.ErrorValueSoftware || LanroVelar.AverageTemValue == Consts.Default.ErrorValueSoftware)
                {
                    strTempValue = Consts.Default.NotApplicable;
                }
                else
                {
                    strTempValue = LanroVelar.AverageTemDSC + Consts.Public.Sensor1Unit;
                }
                if (LanroVelar.Sensor2AlarmAviable)
                {
                    if (LanroVelar.AverageHumiValue == Consts.Default.ErrorValueSoftware)
                    {
                        strTempValue = strTempValue + "/" + Consts.Default.NotApplicable;
                    }
                    else
                    {
                        strTempValue = strTempValue + "/" + LanroVelar.AverageHumiDSC + Consts.Public.Sensor2Unit;
                    }
                }
                expConend.Append("\r\n" + formateParStr(T._("平均值") + "(" + Consts.Public.Sensor1Name + ")", strTempValue));

                strTempValue = string.Empty;
                // Unlike the statistics above, the first-alarm values are printed as given, with
                // no ErrorValueSoftware check.
                strTempValue = LanroVelar.FirstTiggeredTempDSC.ToString();
                if (LanroVelar.Sensor2AlarmAviable)
                {
                    strTempValue = strTempValue + "/" + LanroVelar.FirstTiggeredHumiDSC;
                }
                expConend.Append("\r\n" + formateParStr(T._("首次报警"), strTempValue));

                expConend.Append("\r\n" + formateParStr(T._("记录时长"), LanroVelar.ElapsedTimeDesc.ToString()));

                // tempStr is reused for every limit line, so it is cleared before each new label
                // is written.
                StringBuilder tempStr = new StringBuilder();
                // Ends the last parameter line, because those lines put their break at the front.
                expConend.Append("\r\n");

                tempStr.Append(T._("高于1:") + "(" + Consts.Public.Sensor1Name + ")");
                // A limit equal to the value from Public.UnsedUpperSensor1 counts as unused and
                // prints NotApplicable. Otherwise the line shows the limit with its unit and then
                // the alarm status, each preceded by four spaces. Only index 0 of the limit and
                // status arrays is reported.
                if (LanroVelar.UpperLimitTempValue[0] == Public.UnsedUpperSensor1(LanroVelar))
                {
                    tempStr.Append(Consts.Default.NotApplicable);
                }
                else
                {
                    tempStr.Append("    " + LanroVelar.UpperLimitTempDSC[0] + Consts.Public.Sensor1Unit);
                    tempStr.Append("    " + LanroVelar.AlarmStatusUpTempDesc[0]);

                }
                expConend.Append(tempStr + "\r\n");

                tempStr.Clear();
                tempStr.Append(T._("低于1:") + "(" + Consts.Public.Sensor1Name + ")");
                if (LanroVelar.LowerLimitTempValue[0] == Public.UnsedLowerSensor1(LanroVelar))
                {
                    tempStr.Append(Consts.Default.NotApplicable);
                }
                else
                {
                    tempStr.Append("    " + LanroVelar.LowerLimitTempDSC[0] + Consts.Public.Sensor1Unit);
                    tempStr.Append("    " + LanroVelar.AlarmStatusDownTempDesc[0]);

                }
                expConend.Append(tempStr + "\r\n");

                if (LanroVelar.Sensor2AlarmAviable)
                {
                    tempStr.Clear();
                    tempStr.Append(T._("高于1:") + "(" + Consts.Public.Sensor2Name + ")");
                    if (LanroVelar.UpperLimitHumiValue[0] == Public.UnsedUpperSensor1(LanroVelar))
                    {
                        tempStr.Append(Consts.Default.NotApplicable);
                    }
                    else
                    {
                        tempStr.Append("    " + LanroVelar.UpperLimitHumiDSC[0] + Consts.Public.Sensor2Unit);
                        tempStr.Append("    " + LanroVelar.AlarmStatusUpHumiDesc[0]);
                    }
                    expConend.Append(tempStr + "\r\n");

                    tempStr.Clear();
                    tempStr.Append(T._("低于1:") + "(" + Consts.Public.Sensor2Name + ")");
                    if (LanroVelar.LowerLimitHumiValue[0] == Public.UnsedLowerSensor1(LanroVelar))
                    {
                        tempStr.Append(Consts.Default.NotApplicable);
                    }
                    else
                    {
                        tempStr.Append("    " + LanroVelar.LowerLimitHumiDSC[0] + Consts.Public.Sensor2Unit);
                        tempStr.Append("    " + LanroVelar.AlarmStatusDownHumiDesc[0]);
                    }
                    expConend.Append(tempStr + "\r\n");
                }

                #endregion

                // Two breaks leave an empty line between the limit block and the data table
                // header.
                expConend.Append("\r\n");
                expConend.Append("\r\n");
                if (LanroVelar.Sensor2AlarmAviable)
                {
                    // IsWin10 sets the width of the time header and, without a second sensor, the
                    // temperature header. Each unit is appended directly after its column name.
                    expConend.Append(T._("序号").PadLeft(10, ' ')
                       + T._("时间").PadLeft(IsWin10 ? 30 : 26, ' ')
                       + T._("温度").PadLeft(7, ' ') + Consts.Public.Sensor1Unit
                       + T._("湿度").PadLeft(10, ' ') + Consts.Public.Sensor2Unit + "\r\n");
                }
                else
                {
                    expConend.Append(T._("序号").PadLeft(10, ' ')
                       + T._("时间").PadLeft(IsWin10 ? 30 : 26, ' ')
                       + T._("温度").PadLeft(IsWin10 ? 10 : 8, ' ') + Consts.Public.Sensor1Unit + "\r\n");
                }

                string tmpString = string.Empty;
                // RecordDT must have Id, Time and Value1 columns, plus Value2 when there is a
                // second sensor. A missing column, or a value that is not a boxed float, throws
                // and turns the whole report into an empty string.
                foreach (DataRow row in LanroVelar.RecordDT.Rows)
                {
                    // Data rows right-align Id in 10 columns and Time in 30, whatever IsWin10 is.
                    expConend.Append(row["Id"].ToString().PadLeft(10, ' '));
                    expConend.Append(row["Time"].ToString().PadLeft(30, ' '));

                    tmpString = string.Empty;
                    object objInSource = row["Value1"];
                    // A DBNull value, or one equal to ErrorValueSoftware, prints NC. The cast to
                    // float succeeds only when the column stores float values.
                    if (objInSource is System.DBNull)
                    {
                        tmpString = T._("NC");
                    }
                    else
                    {
                        if ((float)row["Value1"] == Consts.Default.ErrorValueSoftware ||
                                (float)row["Value1"] == Consts.Default.ErrorValueSoftware)
                        {
                            tmpString = T._("NC");
                        }
                        else
                        {
                            // Valid readings are rounded to one decimal and printed in the current
                            // culture, e.g. 25.36 becomes 25.4. Sensor 1 is right-aligned in 10
                            // columns and sensor 2 in 15.
                            tmpString = Math.Round(Convert.ToDouble(Convert.ToSingle(row["Value1"])), 1).ToString();
                        }
                    }
                    expConend.Append(tmpString.PadLeft(10, ' '));

                    if (LanroVelar.Sensor2AlarmAviable)
                    {
                        objInSource = row["Value2"];
                        if (objInSource is System.DBNull)
                        {
                            tmpString = T._("NC");
                        }
                        else
                        {
                            if ((float)row["Value2"] == Consts.Default.ErrorValueSoftware ||
                                    (float)row["Value2"] == Consts.Default.ErrorValueSoftware)
                            {
                                tmpString = T._("NC");
                            }
                            else
                            {
                                tmpString = Math.Round(Convert.ToDouble(Convert.ToSingle(row["Value2"])), 1).ToString();
                            }
                        }
                        expConend.Append(tmpString.PadLeft(15, ' '));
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

        /// <summary>
        /// Joins a label and its value with a colon and no space, e.g. "label" and "12345" become
        /// "label:12345".
        /// </summary>
        private string formateParStr(string name, string value)
        {
            return string.Format("{0}:{1}", name, value);
        }

        /// <summary>
        /// Only the first Parameters in ListPar is exported, and an empty list makes it return
        /// false. Any exception while building or writing also returns false, and success returns
        /// true after the text is appended to filePath.
        /// </summary>
        public bool ExportTxt(List<Parameters> ListPar, string filePath)
        {
            try
            {
                string tmpTxt = string.Empty;
                // Mode 0 casts to USBParameters: when IsConvertCOMToUSB is true it still uses the
                // COM-style builder, otherwise spliceTxtContentUsb. If the object is not a
                // USBParameters, tmpPars is null, the call throws and ExportTxt returns false.
                if (ListPar[0].DeviceProtocolMode == 0)
                {
                    USBParameters tmpPars = ListPar[0] as USBParameters;
                    if (tmpPars.IsConvertCOMToUSB())
                    {
                        tmpTxt = spliceTxtContentCom(ListPar[0]);
                    }
                    else
                    {
                        tmpTxt = spliceTxtContentUsb(ListPar[0]);
                    }
                }
                else
                {
                    tmpTxt = spliceTxtContentCom(ListPar[0]);
                }
                // An empty text means the report could not be built.
                if (tmpTxt == "") return false;

                // Both FDA helpers return empty strings when they have nothing to add, so in that
                // case the report is unchanged.
                if (Public.EnableFDAModule)
                {
                    string signInfos = genFdaSignInfos4Txt(ListPar[0]);
                    string userLogs = genFdaUserLogs4Txt(ListPar[0]);
                    tmpTxt += signInfos;
                    tmpTxt += userLogs;
                }

                // FileMode.Append creates the file if needed and writes after any existing
                // content, so exporting twice to one path stacks two reports. The text is encoded
                // with Encoding.Default and followed by one extra CRLF.
                FileStream fs = new FileStream(filePath, System.IO.FileMode.Append);
                StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                sw.Write(tmpTxt + "\r\n");
                sw.Flush();
                sw.Close();
                fs.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #region GenericInfo
        /// <summary>
        /// Returns a blank line, a section title, a column header and one line per signature. It
        /// returns an empty string when the FDA module is off or getSignInfos finds no entries.
        /// </summary>
        private string genFdaSignInfos4Txt(Parameters p)
        {
            if (!Public.EnableFDAModule)
            {
                return string.Empty;
            }
            List<SignInfo> infos = getSignInfos(p);
            if (infos.Count == 0) return string.Empty;

            StringBuilder sb = new StringBuilder();

            sb.AppendLine();
            sb.AppendLine(T._("签名信息"));

            // Header widths differ between "zh" and other languages, while the rows below always
            // use widths 10, 15, 15 and 18.
            switch (T.CurrLang)
            {
                case "zh":
                    sb.Append(T._("序号").PadRight(8, ' '));
                    sb.Append(T._("用户名").PadRight(12, ' '));
                    sb.Append(T._("真实姓名").PadRight(11, ' '));
                    sb.Append(T._("签注").PadRight(18, ' '));
                    sb.AppendLine(T._("签名时间").PadRight(15, ' '));
                    break;
                default:
                    sb.Append(T._("序号").PadRight(10, ' '));
                    sb.Append(T._("用户名").PadRight(15, ' '));
                    sb.Append(T._("真实姓名").PadRight(15, ' '));
                    sb.Append(T._("签注").PadRight(20, ' '));
                    sb.AppendLine(T._("签名时间").PadRight(15, ' '));
                    break;
            }

            foreach (SignInfo info in infos)
            {
                sb.Append(info.Index.ToString().PadRight(10, ' '));
                sb.Append(info.Username.PadRight(15, ' '));
                sb.Append(info.Fullname.PadRight(15, ' '));
                sb.Append(info.Meaning.PadRight(18, ' '));
                // The time, formatted with Default.DateTimeFormat, is the last column and gets no
                // padding.
                sb.Append(info.Time.ToString(Default.DateTimeFormat));
                sb.AppendLine();
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds the audit section the same way. It is empty unless the FDA module is on and
        /// getLogInfos returns entries; otherwise it holds a title, a language-dependent header and
        /// one line per log entry.
        /// </summary>
        private string genFdaUserLogs4Txt(Parameters p)
        {
            if (!Public.EnableFDAModule)
            {
                return string.Empty;
            }
            List<UserLog> logs = getLogInfos(p);
            if (logs.Count == 0) return string.Empty;

            StringBuilder sb = new StringBuilder();
            sb.AppendLine();
            sb.AppendLine(T._("审计"));

            switch (T.CurrLang)
            {
                case "zh":
                    sb.Append(T._("时间").PadRight(23, ' '));
                    sb.Append(T._("用户名").PadRight(12, ' '));
                    sb.Append(T._("操作").PadRight(21, ' '));
                    sb.AppendLine(T._("详情"));
                    break;
                default:
                    sb.Append(T._("时间").PadRight(25, ' '));
                    sb.Append(T._("用户名").PadRight(15, ' '));
                    sb.Append(T._("操作").PadRight(20, ' '));
                    sb.AppendLine(T._("详情"));
                    break;
            }

            foreach (UserLog info in logs)
            {
                sb.Append(info.CreatedAt.ToString(Default.DateTimeFormat).PadRight(25, ' '));
                sb.Append(info.Username.PadRight(15, ' '));
                // The action is passed through T._ before padding, so the audit shows the
                // translated name; the details follow unpadded as the last column.
                sb.Append(T._(info.Action).PadRight(18, ' '));
                sb.Append(info.Details);
                sb.AppendLine();
            }
            return sb.ToString();
        }
        #endregion

        private static string defaultPdfOwnerPassword = "<PDF_OWNER_PASSWORD>";
        /// <summary>
        /// Static initializers run in declaration order, so defaultPdfOwnerPassword must stay above
        /// this field. If it came later, GetBytes would receive null and type initialization would
        /// fail.
        /// </summary>
        private static byte[] permPassword = ASCIIEncoding.ASCII.GetBytes(defaultPdfOwnerPassword);

        /// <summary>
        /// For model value 53256 whose SensorTypeTempDesc matches the translated 内置 text, cuts the
        /// mark text right after the first "°C", e.g. "25.3°C/77.9°F" becomes "25.3°C". Other
        /// models, the two-space text and text without "°C" or starting with it are returned
        /// unchanged. On any exception the original text is returned.
        /// </summary>
        public string GetMarkRecord(USBParameters p,string markRecord)
        {
            string tmpMarkRecord = markRecord;
            try
            {
                if (p.ModelValue == 53256 && p.SensorTypeTempDesc == T._("内置"))
                {
                    if (tmpMarkRecord != "  ")
                    {
                        int indext = tmpMarkRecord.IndexOf("°C");
                        if (indext > 0 && indext < tmpMarkRecord.Length)
                        {
                            string strTmp = tmpMarkRecord.Remove(indext);
                            if (indext < tmpMarkRecord.Length)
                            {
                                strTmp = strTmp + "°C";
                            }
                            tmpMarkRecord = strTmp;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                return markRecord;
            }
            return tmpMarkRecord;
        }

        /// <summary>
        /// Returns row rowIndex's Value1 formatted with Default.OneDecimalPoint. For model value
        /// 12290 it returns both scales, Celsius first. SensorTempUnitVAL 0 treats the stored value
        /// as Celsius, so 25 pairs with 77; any other value treats it as Fahrenheit, so 77 pairs
        /// with 25.
        /// </summary>
        private string ValueString(Parameters p, int rowIndex)
        {
            string value = Convert.ToSingle(p.RecordDT.Rows[rowIndex]["Value1"]).ToString(Default.OneDecimalPoint);
            if (p.ModelValue == 12290)
            {
                float tmpValue = Convert.ToSingle(p.RecordDT.Rows[rowIndex]["Value1"]);
                if (p.SensorTempUnitVAL == 0)
                {
                    value = tmpValue.ToString(Default.OneDecimalPoint) + "/" + TempValueToF(tmpValue).ToString(Default.OneDecimalPoint);
                }
                else
                {
                    value = TempValueToC(tmpValue).ToString(Default.OneDecimalPoint) + "/" + tmpValue.ToString(Default.OneDecimalPoint);
                }

            }
            return value;
        }

        /// <summary>
        /// Formats one value followed by the unit text unint, or returns NotApplicable when
        /// p.IsNAData flags it. For model value 12290 it ignores unint and writes both scales with
        /// °C and °F suffixes, Celsius first, using the same SensorTempUnitVAL rule as the row
        /// overload.
        /// </summary>
        private string ValueString(Parameters p, float value, string unint)
        {
            if (p.IsNAData(value))
            {
                return Default.NotApplicable;
            }
            else
            {
                string result = value.ToString(Default.OneDecimalPoint) + unint;
                if (p.ModelValue == 12290)
                {
                    if (p.SensorTempUnitVAL == 0)
                    {
                        result = value.ToString(Default.OneDecimalPoint) + "°C/" + TempValueToF(value).ToString(Default.OneDecimalPoint) + "°F";
                    }
                    else
                    {
                        result = TempValueToC(value).ToString(Default.OneDecimalPoint) + "°C/" + value.ToString(Default.OneDecimalPoint) + "°F";
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Computes 32 + value × 1.8 in double, rounds to one decimal and casts back to float, e.g.
        /// 36.6 gives 97.9.
        /// </summary>
        private float TempValueToF(float value)
        {
            float valueResult = value;
            try
            {
                valueResult = (float)Math.Round(32 + value * 1.8, 1);
            }
            catch (Exception ex)
            {
                valueResult = value;
            }
            return valueResult;
        }

        /// <summary>
        /// Computes (value − 32) × 5 / 9 and rounds to one decimal, e.g. 98.6 gives 37.0 and 77
        /// gives 25.
        /// </summary>
        private float TempValueToC(float value)
        {
            float valueResult = value;
            try
            {
                valueResult = (float)Math.Round((value - 32) * 5 / 9, 1);
            }
            catch (Exception ex)
            {
                valueResult = value;
            }
            return valueResult;
        }
    }

}
