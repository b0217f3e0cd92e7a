using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LanroVel.Consts;
using LanroVel.ServiceSystem;
using LanroVel.ServiceSystem.UserLogService;
using Newtonsoft.Json;

namespace LanroVel.Database
{
    /// <summary>
    /// The FDA records: plain text files in Public.FDADataPath, one JSON object a line, added to
    /// at the end. A missing file holds no records.
    /// </summary>
    public static class FdaStore
    {
        private const string SignFile = "signinfos.txt";
        private const string LogFile = "userlogs.txt";

        public static void AddSignInfo(SignInfo info)
        {
            Add(SignFile, info);
        }

        /// <summary>
        /// Signatures of one data set, in Index order.
        /// </summary>
        public static List<SignInfo> GetSignInfos(string serialNum, DateTime firstRecordTime)
        {
            return Read<SignInfo>(SignFile).Where(s => s.SerialNum == serialNum && s.FirstRecordTime == firstRecordTime)
                .OrderBy(s => s.Index).ToList();
        }

        public static void AddUserLog(UserLog log)
        {
            Add(LogFile, log);
        }

        /// <summary>
        /// User logs created at or after the given time, oldest first.
        /// </summary>
        public static List<UserLog> GetUserLogs(DateTime from)
        {
            return Read<UserLog>(LogFile).Where(l => l.CreatedAt >= from).OrderBy(l => l.CreatedAt).ToList();
        }

        private static void Add(string fileName, object item)
        {
            Directory.CreateDirectory(Public.FDADataPath);
            File.AppendAllText(Path.Combine(Public.FDADataPath, fileName), JsonConvert.SerializeObject(item) + Environment.NewLine);
        }

        private static List<TItem> Read<TItem>(string fileName)
        {
            string path = Path.Combine(Public.FDADataPath, fileName);
            if (!File.Exists(path))
            {
                return new List<TItem>();
            }
            return File.ReadAllLines(path).Select(JsonConvert.DeserializeObject<TItem>).ToList();
        }
    }
}
