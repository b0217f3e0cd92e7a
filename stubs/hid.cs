// Stands in for the outside HID class (Windows only) through which UsbCommand talks to a USB
// logger; it holds only the members UsbCommand calls. At its other end is the stand-in logger of
// stubs/StandInLogger.cs: a written report is answered at once, and the answer arrives on this
// device's read thread through DataReceived, as a real HID read does.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;

namespace LanroVel.Devices.Usb
{
    /// <summary>
    /// One HID report: 64 bytes.
    /// </summary>
    public class report : EventArgs
    {
        public byte[] reportBuff;

        /// <summary>
        /// The logger uses no numbered reports, so id is always 0.
        /// </summary>
        public report(byte id, byte[] data)
        {
            reportBuff = data;
        }
    }

    public class hid
    {
        /// <summary>
        /// True while a device is open.
        /// </summary>
        public static bool deviceOpened;

        public event EventHandler<report> DataReceived;

        bool opened;
        readonly BlockingCollection<byte[]> received = new BlockingCollection<byte[]>();

        public hid(DeviceID device)
        {
            Thread reader = new Thread(Read) { IsBackground = true };
            reader.Start();
        }

        void Read()
        {
            foreach (byte[] data in received.GetConsumingEnumerable())
            {
                DataReceived?.Invoke(this, new report(0, data));
            }
        }

        /// <summary>
        /// 0 already open, 1 opened now, 2 not plugged in.
        /// </summary>
        public int CheckDevicePresent()
        {
            if (!StandInLogger.PluggedIn)
            {
                Dispose();
                return 2;
            }
            if (opened) return 0;
            opened = true;
            deviceOpened = true;
            return 1;
        }

        /// <summary>
        /// -1 when the device is unplugged, else 0.
        /// </summary>
        public int MonitorDevice()
        {
            return StandInLogger.PluggedIn ? 0 : -1;
        }

        public int GetDeviceCount()
        {
            return StandInLogger.PluggedIn ? 1 : 0;
        }

        /// <summary>
        /// Writes a report; text names the operation. A report to an unplugged device is lost.
        /// </summary>
        public void Write(report r, string text)
        {
            try
            {
                received.Add(StandInLogger.Answer(r.reportBuff));
            }
            catch (IOException)
            {
            }
        }

        public void Dispose()
        {
            opened = false;
            deviceOpened = false;
        }
    }
}
