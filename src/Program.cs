/*
 * A console front end for the logger. It reads the FDA settings from the app config and attaches
 * console printers to the CUSB singleton's events before calling Run. It then runs typed commands
 * until "quit" or the end of input. The event handlers fill the two static fields, and the
 * commands act on them: "export" needs a finished download, while "cancel", "cancelfw" and "quit"
 * need nothing.
 */
using LanroVel.Consts;
using LanroVel.Models;
using LanroVel.Monitor;
using LanroVel.Utils;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;

namespace LanroVel
{
    /// <summary>
    /// The console start: connects the logger through CUSB, prints what it reports and runs the
    /// typed commands on the last parameters and records that came back.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Set both when parameters load and when a download completes, so later commands use
        /// whichever came last.
        /// </summary>
        static USBParameters parameters;    // 最近读取的参数
        /// <summary>
        /// Set only by a completed download, and read only by "export".
        /// </summary>
        static USBParameters downloaded;    // 最近下载的记录

        static void Main(string[] args)
        {
            // A missing setting counts as "false". Convert.ToBoolean accepts only "true" or
            // "false" text, ignoring case, and throws on anything else.
            Public.EnableFDAModule = Convert.ToBoolean(ConfigurationManager.AppSettings["EnableFDAModule"] ?? "false");
            // Without the setting, the path already in Public stays unchanged.
            Public.FDADataPath = ConfigurationManager.AppSettings["FDADataPath"] ?? Public.FDADataPath;

            CUSB cusb = CUSB.GetInstance();
            cusb.EParametersLoaded += (p, dsn) => { parameters = p; PrintParameters(p, dsn); };
            cusb.EDeviceDisconnected += dsn => Console.WriteLine(T._("设备断开") + ": " + dsn);
            cusb.EDownloadProgress += (current, total, message) => Console.WriteLine(T._("下载") + ": " + current + "/" + total + " " + message);
            // A finished download also replaces the parameters, so "set", "format" and "stop" then
            // act on the downloaded set.
            cusb.EDownloadComplete += p => { parameters = downloaded = p; PrintRecords(p); };
            cusb.EFirmwareUpdateProgress += (current, total, message) => Console.WriteLine(T._("固件升级") + ": " + current + "/" + total + " " + message);
            cusb.EFirmwareUpdateComplete += p => Console.WriteLine(T._("固件升级结束"));
            cusb.ENotify += (error, message) => Console.WriteLine((error ? "! " : "") + message);
            cusb.Run();

            Console.WriteLine("download | download shadow | cancel | set | format | stop | firmware FILE | cancelfw | export FILE | quit");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // Splits into at most two parts, the command and the rest, so a file path with
                // spaces stays whole. For example, "export my data.txt" gives "export" and "my
                // data.txt".
                string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                // Trimmed because the remainder after the first split can keep leading spaces.
                string arg = words.Length > 1 ? words[1].Trim() : "";
                if (words[0] == "quit") break;
                // The cancel commands and "export" are handled before the connection check, so
                // they work without a connected device.
                if (words[0] == "cancel") { cusb.DownloadCancel(); continue; }
                if (words[0] == "cancelfw") { cusb.CancelUpdateFirmware(); continue; }
                if (words[0] == "export")
                {
                    if (downloaded == null) { Console.WriteLine(T._("请先下载数据")); continue; }
                    bool ok = new ExportReport().ExportTxt(new List<Parameters> { downloaded }, arg);
                    Console.WriteLine(ok ? T._("导出成功") + ": " + arg : T._("导出失败"));
                    continue;
                }
                // The commands below all need parameters that the device has reported.
                if (parameters == null) { Console.WriteLine(T._("未连接设备")); continue; }
                switch (words[0])
                {
                    case "download":
                        // The flag is global and stays set. Only "download shadow" sets it, and
                        // any other "download" clears it.
                        Public.IsDownloadShadowData = arg == "shadow";
                        cusb.Download(parameters);
                        break;
                    case "set":
                        // "set" passes 0 and "format" passes 1 on the same call.
                        cusb.SetParameters(parameters, 0);
                        break;
                    case "format":
                        cusb.SetParameters(parameters, 1);
                        break;
                    case "stop":
                        cusb.SetStop(parameters);
                        break;
                    case "firmware":
                        // The whole file is read into memory before it is handed to CUSB.
                        cusb.UpdateFirmware(parameters, File.ReadAllBytes(arg));
                        break;
                    default:
                        Console.WriteLine(T._("未知命令") + ": " + words[0]);
                        break;
                }
            }
        }

        static void PrintParameters(USBParameters p, string dsn)
        {
            Console.WriteLine(T._("设备已连接") + ": " + dsn);
            Console.WriteLine(T._("设备型号") + ": " + p.ModelDesc);
            Console.WriteLine(T._("序列号") + ": " + p.SerialNum);
            Console.WriteLine(T._("固件版本") + ": " + p.FirmwareVersionDesc);
            Console.WriteLine(T._("设备状态") + ": " + p.DeviceStateDesc);
            Console.WriteLine(T._("启动方式") + ": " + p.StartModelDesc);
            Console.WriteLine(T._("记录间隔") + ": " + p.IntervalDesc);
            // Each limit array is printed with its values joined by single spaces.
            Console.WriteLine(T._("上限") + ": " + string.Join(" ", p.UpperLimitTempDSC) + " " + T._("下限") + ": " + string.Join(" ", p.LowerLimitTempDSC));
            Console.WriteLine(T._("已记录次数") + ": " + p.RecordsNumberActual);
        }

        static void PrintRecords(USBParameters p)
        {
            Console.WriteLine(T._("下载完成") + ": " + p.RecordDT.Rows.Count + " " + T._("条记录"));
            foreach (DataRow row in p.RecordDT.Rows)
                Console.WriteLine("  " + row["Id"] + "  " + ((DateTime)row["Time"]).ToString(Default.DateTimeFormat) + "  " + row["Value1"] + "  " + row["Value2"]);
            Console.WriteLine(T._("首条记录时间") + ": " + p.FirstRecordTimeDSC + "  " + T._("末条记录时间") + ": " + p.LastRecordTIimeDSC);
            Console.WriteLine(T._("记录时长") + ": " + p.ElapsedTimeDesc);
            Console.WriteLine(T._("最大值") + ": " + p.MaxTemDSC + "  " + T._("最小值") + ": " + p.MinTemDSC + "  " + T._("平均值") + ": " + p.AverageTemDSC + "  MKT: " + p.MKTDSC);
            foreach (string mark in p.MarkRecord)
                Console.WriteLine(T._("标记") + " " + mark);
        }
    }
}
