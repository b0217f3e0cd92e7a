/*
 * Normalizes time strings for an export report: an "N/A" value becomes "0s", and
 * day-hour-minute-second strings such as "0d 0h 5m 0s" are shortened by dropping zero units. The
 * minute-level variant reuses the second-level one and only replaces a zero result with "0m".
 */
using System;
using LanroVel.BelsaviaHandlers;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;

namespace LanroVel.Utils
{
    partial class ExportReport
    {
        /// <summary>
        /// Any other string, including an empty one, is returned unchanged.
        /// </summary>
        private string getReasonableTime(string timeString)
        {
            if (timeString == "N/A")
            {
                //for: when device start - Remaining time 0 - N/A -  there is a wrong report
                return "0s";
            }
            return timeString;
        }

		/// <summary>
		/// Lowercases the input, so it must not be null, then strips zero units in the order d, h,
		/// m, then a trailing zero second; e.g. "1d 0h 0m 30s" becomes "1d 30s" and "0d 0h 5m 0s"
		/// becomes "5m".
		/// </summary>
		private string getShortTimeDHMS(string timeStringDHMS)
        {
            timeStringDHMS = timeStringDHMS.ToLower();
            string zeroUnit = "0d";
            if (timeStringDHMS.StartsWith(zeroUnit))
            {
                timeStringDHMS = timeStringDHMS.Replace(zeroUnit, string.Empty);
                timeStringDHMS = timeStringDHMS.Trim();
            }
            zeroUnit = "0h";
            if (timeStringDHMS.StartsWith(zeroUnit))
            {
                timeStringDHMS = timeStringDHMS.Replace(zeroUnit, string.Empty);
                timeStringDHMS = timeStringDHMS.Trim();
            }
            // The leading space keeps this replace from matching inside a value such as "10h".
            zeroUnit = " " + zeroUnit;
            timeStringDHMS = timeStringDHMS.Replace(zeroUnit, string.Empty);
            timeStringDHMS = timeStringDHMS.Trim();

            zeroUnit = "0m";
            if (timeStringDHMS.StartsWith(zeroUnit))
            {
                timeStringDHMS = timeStringDHMS.Replace(zeroUnit, string.Empty);
                timeStringDHMS = timeStringDHMS.Trim();
            }
            zeroUnit = " " + zeroUnit;
            timeStringDHMS = timeStringDHMS.Replace(zeroUnit, string.Empty);
            timeStringDHMS = timeStringDHMS.Trim();

            zeroUnit = " 0s";//remove the last
            if (timeStringDHMS.EndsWith(zeroUnit))
            {
                timeStringDHMS = timeStringDHMS.Replace(zeroUnit, string.Empty);
                timeStringDHMS = timeStringDHMS.Trim();
            }
            // A lone "0d" is stripped to empty here and reported as "0s".
            if (string.IsNullOrEmpty(timeStringDHMS))
            {
                timeStringDHMS = "0s";
            }
            return timeStringDHMS;
        }

        private string getShortTimeDHM(string timeStringDHM)
        {
            timeStringDHM = getShortTimeDHMS(timeStringDHM);
            // E.g. "0d 0h 0m 0s" reduces to "0s" above and is reported as "0m".
            if (string.IsNullOrEmpty(timeStringDHM) || timeStringDHM == "0s")
            {
                timeStringDHM = "0m";
            }
            return timeStringDHM;
        }
    }
}
