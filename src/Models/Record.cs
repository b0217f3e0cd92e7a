/*
 * Plain mutable data holder for one timestamped reading, marked serializable, with no validation
 * or logic.
 */
using System;
using System.Windows;

namespace LanroVel.Models
{
    [Serializable]
    public class Record
    {
        public DateTime Time { get; set; }
        public float Temp { get; set; }
        public float Hum { get; set; }
        public int Mark { get; set; }
        public int Pause { get; set; }
        public int Stop { get; set; }
        /// <summary>
        /// Both string properties stay null until assigned.
        /// </summary>
        public string Illumination { get; set; }
        public string Vibration { get; set; }
    }
}
