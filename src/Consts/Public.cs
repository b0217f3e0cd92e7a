using LanroVel.Models;
using System;
using System.Data;

namespace LanroVel.Consts
{
    /// <summary>
    /// Settings and helpers the whole program shares.
    /// </summary>
    public static class Public
    {
        /// <summary>
        /// Signature and audit sections in reports; read from App.config at start.
        /// </summary>
        public static bool EnableFDAModule;
        /// <summary>
        /// Folder of the FDA records (signatures and user logs); read from App.config at start.
        /// </summary>
        public static string FDADataPath = "fda";
        /// <summary>
        /// A download also fetches the logger's shadow records.
        /// </summary>
        public static bool IsDownloadShadowData;

        public static string Sensor1Name = T._("温度");
        public static string Sensor1Unit = "°C";
        public static string Sensor2Name = T._("湿度");
        public static string Sensor2Unit = "%RH";

        public const string RC51BlackModel = "RC-51 Black";
        public const string RC51HBlackModel = "RC-51H Black";

        /// <summary>
        /// The records table: Id, Time, Value1 (first sensor), Value2 (second sensor, DBNull
        /// without one).
        /// </summary>
        public static DataTable CreateTable()
        {
            DataTable dt = new DataTable("RecordDT");
            dt.Columns.Add("Id", typeof(int));
            dt.Columns.Add("Time", typeof(DateTime));
            dt.Columns.Add("Value1", typeof(float));
            dt.Columns.Add("Value2", typeof(float));
            return dt;
        }

        /// <summary>
        /// Hours as the logger's 10-second units: "12" gives 4320.
        /// </summary>
        public static int GetSecondsByHourDesc(string hours)
        {
            return Convert.ToInt32(hours) * 360;
        }

        /// <summary>
        /// Seconds as "1d 2h 5m 0s"; without seconds as "1d 2h 5m".
        /// </summary>
        public static string TimeToString(long seconds, bool withoutSeconds)
        {
            TimeSpan span = TimeSpan.FromSeconds(seconds);
            string text = string.Format("{0}d {1}h {2}m", (int)span.TotalDays, span.Hours, span.Minutes);
            return withoutSeconds ? text : text + " " + span.Seconds + "s";
        }

        public static float UnsedUpperSensor1(Parameters p)
        {
            return p.UnsedUpperSensor1;
        }

        public static float UnsedLowerSensor1(Parameters p)
        {
            return p.UnsedLowerSensor1;
        }
    }
}
