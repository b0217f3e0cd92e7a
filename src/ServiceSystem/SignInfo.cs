using System;

namespace LanroVel.ServiceSystem
{
    /// <summary>
    /// One signature of a data set, which the logger's serial number and first record time name.
    /// </summary>
    public class SignInfo
    {
        public string SerialNum { get; set; }
        public DateTime FirstRecordTime { get; set; }
        public int Index { get; set; }
        public string Username { get; set; }
        public string Fullname { get; set; }
        public string Meaning { get; set; }
        public DateTime Time { get; set; }
    }
}
