using System;

namespace LanroVel.Consts
{
    /// <summary>
    /// Fixed values the models and the report share.
    /// </summary>
    public static class Default
    {
        public const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
        public const string OneDecimalPoint = "0.0";
        /// <summary>
        /// Shown where a setting or statistic does not apply; getReasonableTime tests for it.
        /// </summary>
        public const string NotApplicable = "N/A";
        /// <summary>
        /// A reading the logger could not take (shown as NC).
        /// </summary>
        public const float ErrorValueSoftware = -1000f;
        /// <summary>
        /// Marks a time that is not set, such as an alarm that never triggered.
        /// </summary>
        public static readonly DateTime ZeroDateTime1 = new DateTime(1970, 1, 1);
    }
}
