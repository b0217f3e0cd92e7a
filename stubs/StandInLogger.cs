// Stands in for the USB data logger itself, the device at the other end of the HID class
// (stubs/hid.cs). Its memory is the text file that the environment variable LANROVEL_LOGGER
// names, and it is plugged in while that file exists. The file holds settings as key=value, then
// one record a line: "yyyy-MM-dd HH:mm:ss,value1[,value2[,flags]]", flags M (mark) and/or P
// (pause); the last `shadow` lines are its shadow records. Times are on the logger's clock, which
// runs `clockoffset` seconds ahead of the computer's. Each command is answered from that memory in
// the layout written at the top of src/Devices/Usb/DataFactory.cs; writing settings, format, stop
// and firmware change the memory and write the file back. Statistics are worked out from the
// records: an alarm level triggers once the time beyond its limit exceeds its delay.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace LanroVel.Devices.Usb
{
    static class StandInLogger
    {
        const string TimeFormat = "yyyy-MM-dd HH:mm:ss";
        static readonly DateTime epoch = new DateTime(1970, 1, 1);
        static readonly object gate = new object();
        static int newFirmware;

        /// <summary>
        /// The settings of blocks 0-7 as key:offset:kind. Kinds: b byte, s Int16, i Int32, t time,
        /// f tenths, a 12 ASCII, u text after its length; B, S, F three of b, s, f (a comma list).
        /// </summary>
        static readonly string[] layout =
        {
            "model:2:s protocol:4:b firmware:5:b property:6:b serial:7:a state:19:b configured:20:t started:24:t battery:44:b stopmode:45:b",
            "interval:6:i startmode:10:b timing:11:t delay:15:s",
            "alarmmode:2:b temp.upper:3:F temp.lower:9:F temp.uppertype:15:B temp.lowertype:18:B temp.upperdelay:21:S temp.lowerdelay:27:S",
            "humi.upper:3:F humi.lower:9:F humi.uppertype:15:B humi.lowertype:18:B humi.upperdelay:21:S humi.lowerdelay:27:S",
            "repeat:2:b pause:3:b cycle:4:b storage:5:b pdflanguage:6:b temporarypdf:7:b displaytime:8:b csv:9:b password:10:b stopbutton:11:b stopsoftware:12:b sensortype:13:b unit:14:b",
            "zonehour:2:b zoneminute:3:b calibrationt:4:f calibrationh:6:f trip:8:u",
            "keytone:2:b alarmtone:3:b tonegap:4:b shortened:5:b light:6:b markfunc:7:b illumination:8:b",
            "name:2:u",
        };

        static string FilePath => Environment.GetEnvironmentVariable("LANROVEL_LOGGER");

        public static bool PluggedIn => File.Exists(FilePath);

        /// <summary>
        /// The reply to one command; throws an IOException when unplugged.
        /// </summary>
        public static byte[] Answer(byte[] command)
        {
            lock (gate)
            {
                Memory m = new Memory(File.ReadAllLines(FilePath));
                byte[] reply = new byte[64];
                reply[0] = command[0];
                switch (command[0])
                {
                    case 0x01:
                        ReadBlock(m, command[1], reply);
                        break;
                    case 0x02:
                        ReadRecords(m, (int)Get(command, 1, 4), command[5], reply);
                        break;
                    case 0x03:
                        WriteBlock(m, command);
                        break;
                    case 0x04:
                        m.Records.Clear();
                        m["shadow"] = "0";
                        m.Save(FilePath);
                        break;
                    case 0x05:
                        if (m.Int("state") != 7)
                        {
                            reply[1] = 1;
                            break;
                        }
                        m["state"] = "9";
                        m["stopmode"] = "4";
                        m.Save(FilePath);
                        break;
                    case 0x06:
                        int index = (int)Get(command, 1, 2) & 0xFFFF;
                        if (index == 0) newFirmware = command[8];
                        if (index == ((int)Get(command, 3, 2) & 0xFFFF) - 1)
                        {
                            m["firmware"] = newFirmware.ToString();
                            m.Save(FilePath);
                        }
                        break;
                    default:
                        reply[1] = 1;
                        break;
                }
                return reply;
            }
        }

        static void ReadBlock(Memory m, int block, byte[] reply)
        {
            reply[1] = (byte)block;
            if (block < layout.Length)
            {
                foreach (string field in layout[block].Split(' ')) Field(field, m, reply, false);
            }
            List<Record> visible = m.Records.Take(m.Records.Count - m.Int("shadow")).Select(Record.Parse).ToList();
            if (block == 0)
            {
                Put(reply, 28, visible.Count, 4);
                Put(reply, 32, m.Int("shadow"), 4);
                if (visible.Count > 0)
                {
                    Put(reply, 36, Seconds(visible[0].Time), 4);
                    Put(reply, 40, Seconds(visible[visible.Count - 1].Time), 4);
                }
            }
            else if (block == 1)
            {
                Put(reply, 2, Seconds(Clock(m)), 4);
            }
            else if (block == 8 || block == 9)
            {
                Statistics(m, visible, block == 8 ? "temp" : "humi", reply);
            }
        }

        static void ReadRecords(Memory m, int start, int count, byte[] reply)
        {
            int n = Math.Max(0, Math.Min(count, m.Records.Count - start));
            reply[1] = (byte)n;
            for (int i = 0; i < n; i++)
            {
                Record r = Record.Parse(m.Records[start + i]);
                int at = 2 + i * 9;
                Put(reply, at, Seconds(r.Time), 4);
                Put(reply, at + 4, Tenths(r.Value1), 2);
                Put(reply, at + 6, Tenths(r.Value2 ?? 0), 2);
                reply[at + 8] = (byte)r.Flags;
            }
        }

        /// <summary>
        /// Settings packet i holds block i + 1; after the last packet the logger starts anew.
        /// </summary>
        static void WriteBlock(Memory m, byte[] packet)
        {
            int block = packet[1] + 1;
            foreach (string field in layout[block].Split(' ')) Field(field, m, packet, true);
            if (block == 1)
            {
                m["clockoffset"] = (Get(packet, 2, 4) - Seconds(DateTime.Now)).ToString();
            }
            if (packet[1] == packet[63] - 1)
            {
                DateTime clock = Clock(m);
                m.Records.Clear();
                m["shadow"] = "0";
                m["configured"] = clock.ToString(TimeFormat);
                bool now = m.Int("startmode") == 0;
                m["state"] = now ? "7" : "4";
                m["started"] = now ? clock.ToString(TimeFormat) : "";
            }
            m.Save(FilePath);
        }

        static void Statistics(Memory m, List<Record> records, string sensor, byte[] reply)
        {
            List<Record> valid = records.Where(r => Value(r, sensor) > -999).ToList();
            List<float> values = valid.Select(r => Value(r, sensor).Value).ToList();
            int none = -10000;
            Put(reply, 2, values.Count > 0 ? Tenths(values.Max()) : none, 2);
            Put(reply, 4, values.Count > 0 ? Tenths(values.Min()) : none, 2);
            Put(reply, 6, values.Count > 0 ? Tenths(values.Average()) : none, 2);
            if (sensor == "temp")
            {
                double mkt = values.Count > 0 ? -10000 / Math.Log(values.Average(v => Math.Exp(-10000 / (v + 273.1)))) - 273.1 : -1000;
                Put(reply, 8, Tenths((float)mkt), 2);
            }

            int interval = m.Int("interval");
            int mode = m.Int("alarmmode");
            int levels = mode == 1 ? 1 : mode == 2 ? 3 : 0;
            float[] upper = m.Floats(sensor + ".upper");
            float[] lower = m.Floats(sensor + ".lower");
            int[] upperDelay = m.Ints(sensor + ".upperdelay");
            int[] lowerDelay = m.Ints(sensor + ".lowerdelay");
            DateTime first = DateTime.MaxValue;
            for (int i = 0; i < levels; i++)
            {
                int level = i;
                first = Min(first, Alarm(valid, sensor, v => v > upper[level], interval, upperDelay[i], reply, 18 + i, 24 + i * 2, 36 + i * 4));
                first = Min(first, Alarm(valid, sensor, v => v < lower[level], interval, lowerDelay[i], reply, 21 + i, 30 + i * 2, 48 + i * 4));
            }
            if (first != DateTime.MaxValue) Put(reply, 10, Seconds(first), 4);
            if (levels > 0)
            {
                Put(reply, 14, values.Count(v => v >= lower[0] && v <= upper[0]) * interval, 4);
            }
        }

        /// <summary>
        /// One alarm level: its state, events (runs beyond the limit) and time beyond it go to
        /// reply; returns when it triggered, DateTime.MaxValue if it did not.
        /// </summary>
        static DateTime Alarm(List<Record> records, string sensor, Func<float, bool> beyond, int interval, int delay, byte[] reply, int stateAt, int eventsAt, int timeAt)
        {
            int count = 0, events = 0;
            bool inRun = false;
            DateTime triggered = DateTime.MaxValue;
            foreach (Record r in records)
            {
                if (beyond(Value(r, sensor).Value))
                {
                    if (!inRun) events++;
                    inRun = true;
                    count++;
                    if (triggered == DateTime.MaxValue && count * interval > delay * 10) triggered = r.Time;
                }
                else inRun = false;
            }
            reply[stateAt] = (byte)(triggered == DateTime.MaxValue ? 0 : 1);
            Put(reply, eventsAt, events, 2);
            Put(reply, timeAt, count * interval, 4);
            return triggered;
        }

        static float? Value(Record r, string sensor)
        {
            return sensor == "temp" ? r.Value1 : r.Value2;
        }

        static DateTime Min(DateTime a, DateTime b)
        {
            return a < b ? a : b;
        }

        static DateTime Clock(Memory m)
        {
            return DateTime.Now.AddSeconds(m.Int("clockoffset"));
        }

        /// <summary>
        /// Encodes a setting into the block (toMemory false) or takes it from the block into the
        /// memory (true).
        /// </summary>
        static void Field(string field, Memory m, byte[] b, bool toMemory)
        {
            string[] f = field.Split(':');
            string key = f[0];
            int at = int.Parse(f[1]);
            char kind = char.ToLower(f[2][0]);
            if (kind == 'a')
            {
                Encoding.ASCII.GetBytes(m[key].PadRight(12).Substring(0, 12)).CopyTo(b, at);
                return;
            }
            if (kind == 'u')
            {
                if (toMemory)
                {
                    m[key] = Encoding.UTF8.GetString(b, at + 1, b[at]);
                    return;
                }
                byte[] text = Encoding.UTF8.GetBytes(m[key]);
                b[at] = (byte)Math.Min(text.Length, 62 - at);
                Array.Copy(text, 0, b, at + 1, b[at]);
                return;
            }
            int n = char.IsUpper(f[2][0]) ? 3 : 1;
            int size = kind == 'b' ? 1 : kind == 'i' || kind == 't' ? 4 : 2;
            string[] parts = m[key].Split(',');
            string[] read = new string[n];
            for (int i = 0; i < n; i++)
            {
                int p = at + i * size;
                if (toMemory)
                {
                    long v = size == 1 ? b[p] : Get(b, p, size);
                    read[i] = kind == 't' ? (v == 0 ? "" : epoch.AddSeconds(v).ToString(TimeFormat))
                        : kind == 'f' ? (v / 10.0).ToString(CultureInfo.InvariantCulture) : v.ToString();
                }
                else
                {
                    string s = i < parts.Length ? parts[i].Trim() : "";
                    int v = s == "" ? 0 : kind == 't' ? Seconds(DateTime.ParseExact(s, TimeFormat, CultureInfo.InvariantCulture))
                        : kind == 'f' ? Tenths(float.Parse(s, CultureInfo.InvariantCulture)) : int.Parse(s);
                    Put(b, p, v, size);
                }
            }
            if (toMemory) m[key] = string.Join(",", read);
        }

        /// <summary>
        /// A signed big-endian number of size bytes.
        /// </summary>
        static long Get(byte[] b, int at, int size)
        {
            long v = (sbyte)b[at];
            for (int i = 1; i < size; i++) v = (v << 8) | b[at + i];
            return v;
        }

        static void Put(byte[] b, int at, long value, int size)
        {
            for (int i = size - 1; i >= 0; i--, value >>= 8) b[at + i] = (byte)value;
        }

        static int Tenths(float value)
        {
            return (int)Math.Round(value * 10);
        }

        static int Seconds(DateTime time)
        {
            return time <= epoch ? 0 : (int)(time - epoch).TotalSeconds;
        }

        class Record
        {
            public DateTime Time;
            public float Value1;
            public float? Value2;
            public int Flags;

            public static Record Parse(string line)
            {
                string[] p = line.Split(',');
                Record r = new Record
                {
                    Time = DateTime.ParseExact(p[0].Trim(), TimeFormat, CultureInfo.InvariantCulture),
                    Value1 = float.Parse(p[1], CultureInfo.InvariantCulture),
                };
                if (p.Length > 2 && p[2].Trim() != "") r.Value2 = float.Parse(p[2], CultureInfo.InvariantCulture);
                if (p.Length > 3) r.Flags = (p[3].Contains("M") ? 1 : 0) | (p[3].Contains("P") ? 2 : 0);
                return r;
            }
        }

        /// <summary>
        /// The file: settings in their order, then the records.
        /// </summary>
        class Memory
        {
            readonly List<string> keys = new List<string>();
            readonly Dictionary<string, string> values = new Dictionary<string, string>();
            public readonly List<string> Records = new List<string>();

            public Memory(string[] lines)
            {
                foreach (string line in lines.Select(l => l.Trim()).Where(l => l != ""))
                {
                    int eq = line.IndexOf('=');
                    if (eq < 0) Records.Add(line);
                    else this[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }

            public string this[string key]
            {
                get { return values.TryGetValue(key, out string v) ? v : ""; }
                set
                {
                    if (!values.ContainsKey(key)) keys.Add(key);
                    values[key] = value;
                }
            }

            public int Int(string key)
            {
                int.TryParse(this[key], out int v);
                return v;
            }

            public int[] Ints(string key)
            {
                return Floats(key).Select(f => (int)f).ToArray();
            }

            public float[] Floats(string key)
            {
                float[] r = new float[3];
                string[] parts = this[key].Split(',');
                for (int i = 0; i < 3 && i < parts.Length; i++)
                    float.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out r[i]);
                return r;
            }

            public void Save(string path)
            {
                File.WriteAllLines(path, keys.Select(k => k + "=" + values[k]).Concat(Records));
            }
        }
    }
}
