using LanroVel.Consts;
using LanroVel.Devices.Usb;
using LanroVel.Models;
using LanroVel.Monitor;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

namespace LanroVel.Tests
{
    /// <summary>
    /// The one CUSB (a singleton) for every device test, on a stand-in logger whose memory is a
    /// temp file; the events it raises are collected here.
    /// </summary>
    public class LoggerFixture : IDisposable
    {
        /// <summary>
        /// A fresh name for each fixture keeps the memory file apart from any other run.
        /// </summary>
        public readonly string File = Path.Combine(Path.GetTempPath(), "lanrovel-logger-" + Guid.NewGuid().ToString("N") + ".txt");
        /// <summary>
        /// The events come on other threads; the queues let Next wait for them with a timeout.
        /// </summary>
        public readonly BlockingCollection<Tuple<USBParameters, string>> Loaded = new BlockingCollection<Tuple<USBParameters, string>>();
        public readonly BlockingCollection<string> Disconnected = new BlockingCollection<string>();
        public readonly BlockingCollection<Tuple<bool, string>> Notes = new BlockingCollection<Tuple<bool, string>>();
        public readonly BlockingCollection<USBParameters> Done = new BlockingCollection<USBParameters>();
        /// <summary>
        /// A test may replace this handler, and must put the no-op back in finally, since the
        /// fixture is shared.
        /// </summary>
        public Action<int, int> Progress = delegate { };
        /// <summary>
        /// Volatile because event threads write it and Plug reads it.
        /// </summary>
        public volatile bool Connected;
        public readonly CUSB Cusb;

        public LoggerFixture()
        {
            Environment.SetEnvironmentVariable("LANROVEL_LOGGER", File);
            Cusb = CUSB.GetInstance();
            // The handlers are attached before Run so that the first load event is not missed.
            Cusb.EParametersLoaded += (p, dsn) => { Connected = true; Loaded.Add(Tuple.Create(p, dsn)); };
            Cusb.EDeviceDisconnected += dsn => { Connected = false; Disconnected.Add(dsn); };
            Cusb.ENotify += (error, text) => Notes.Add(Tuple.Create(error, text));
            Cusb.EDownloadProgress += (current, total, m) => Progress(current, total);
            Cusb.EFirmwareUpdateProgress += (current, total, m) => Progress(current, total);
            Cusb.EDownloadComplete += p => Done.Add(p);
            Cusb.EFirmwareUpdateComplete += p => Done.Add(p);
            Cusb.Run();
        }

        public void Dispose()
        {
            System.IO.File.Delete(File);
        }
    }

    /// <summary>
    /// Connect, download, cancel, set, stop, firmware and unplug through CUSB and the stand-in
    /// logger; each test plugs in the logger memory it needs.
    /// </summary>
    public class DeviceTests : IClassFixture<LoggerFixture>
    {
        /// <summary>
        /// "USB:" followed by the serial that Memory writes is what the tests expect as the device
        /// name.
        /// </summary>
        const string Dsn = "USB:EMQ123A00042";
        static readonly DateTime Start = new DateTime(2024, 5, 1, 8, 0, 0);
        readonly LoggerFixture f;

        public DeviceTests(LoggerFixture fixture)
        {
            f = fixture;
        }

        /// <summary>
        /// Fails the test with "no event" when nothing arrives within the given seconds, 20 by
        /// default.
        /// </summary>
        static T Next<T>(BlockingCollection<T> events, int seconds = 20)
        {
            Assert.True(events.TryTake(out T e, seconds * 1000), "no event");
            return e;
        }

        /// <summary>
        /// A two-sensor logger in the given state, records 5 min apart (temperature 20-29, the
        /// fourth one marked), the last `shadow` of them shadow records.
        /// </summary>
        static string Memory(int state, int records, int shadow = 0)
        {
            var s = new StringBuilder("model=17672\nprotocol=30\nfirmware=20\nserial=EMQ123A00042\nstate=" + state
                + "\nshadow=" + shadow + "\ninterval=300\nalarmmode=2\ntemp.upper=30,300,300\ntemp.lower=2,-300,-300\n"
                + "humi.upper=70,300,300\nhumi.lower=20,-300,-300\nstopsoftware=1\n");
            for (int i = 0; i < records; i++)
                s.Append(Start.AddMinutes(5 * i).ToString("yyyy-MM-dd HH:mm:ss") + "," + (20 + i % 10) + ",50" + (i == 3 ? ",M" : "") + "\n");
            return s.ToString();
        }

        /// <summary>
        /// Unplugs the logger, writes its memory and plugs it in again; returns what CUSB read.
        /// </summary>
        Tuple<USBParameters, string> Plug(string memory)
        {
            // Drops events left from earlier tests, so that the Next calls below see only this
            // plug's events.
            while (f.Loaded.TryTake(out _) || f.Disconnected.TryTake(out _) || f.Notes.TryTake(out _) || f.Done.TryTake(out _)) { }
            if (File.Exists(f.File))
            {
                File.Delete(f.File);
                // Waiting for the disconnect ensures the next load event belongs to the new
                // memory, not the old one.
                if (f.Connected) Next(f.Disconnected);
            }
            // The file is written under another name and then moved, so that when File.Exists
            // first sees the logger, the whole memory is already there to read.
            File.WriteAllText(f.File + ".new", memory);
            File.Move(f.File + ".new", f.File);
            var loaded = Next(f.Loaded);
            // CUSB's next pass notes the new device count and drops requests made before it; no
            // event marks that pass.
            Thread.Sleep(300);
            return loaded;
        }

        /// <summary>
        /// A firmware image for model 17672 (0x4508) carrying the given version.
        /// </summary>
        static byte[] Image(byte version, int length)
        {
            // Bytes 0-1 carry model 0x4508 big-endian and byte 2 the version; the rest stays zero.
            byte[] b = new byte[length];
            b[0] = 0x45;
            b[1] = 0x08;
            b[2] = version;
            return b;
        }

        [Fact]
        public void ConnectReadsTheLoggersSettings()
        {
            var loaded = Plug(Memory(7, 20));
            USBParameters p = loaded.Item1;
            Assert.Equal(Dsn, loaded.Item2);
            Assert.True(p.IsCompatible);
            Assert.Equal(20, p.RecordsNumberActual);
            Assert.Equal(300, p.IntervalValue);
            Assert.Equal(30f, p.UpperLimitTempValue[0]);
            Assert.Equal(29f, p.MaxTemValue);
        }

        [Fact]
        public void DownloadRecordsAlsoWithShadowData()
        {
            // With 2 of 20 records as shadow data, 18 rows are expected. The last visible record
            // is record 17 at 85 minutes, hence "0d 1h 25m 0s".
            USBParameters p = Plug(Memory(7, 20, shadow: 2)).Item1;
            f.Cusb.Download(p);
            USBParameters d = Next(f.Done);
            Assert.Equal(18, d.RecordDT.Rows.Count);
            Assert.Equal(Start, d.FirstRecordTimeValue);
            Assert.Equal(Start.AddMinutes(85), d.LastRecordTimeValue);
            Assert.Equal("0d 1h 25m 0s", d.ElapsedTimeDesc);
            Assert.Single(d.MarkRecord);

            // This is a static setting, so it is turned back off in finally for the other tests.
            Public.IsDownloadShadowData = true;
            try
            {
                f.Cusb.Download(p);
                Assert.Equal(20, Next(f.Done).RecordDT.Rows.Count);
            }
            finally
            {
                Public.IsDownloadShadowData = false;
            }
        }

        [Fact]
        public void CancelARunningDownload()
        {
            USBParameters p = Plug(Memory(7, 3000)).Item1;
            // Cancels on the first progress event; out of 3000 records a partial table of 1 to
            // 2999 rows is expected.
            f.Progress = (current, total) => f.Cusb.DownloadCancel();
            try
            {
                f.Cusb.Download(p);
                Assert.InRange(Next(f.Done).RecordDT.Rows.Count, 1, 2999);
            }
            finally
            {
                f.Progress = delegate { };
            }
        }

        [Fact]
        public void SetParametersAndQuickFormatThenReconnect()
        {
            USBParameters p = Plug(Memory(9, 20)).Item1;
            p.IntervalValue = 60;
            f.Cusb.SetParameters(p, 0);
            Assert.Equal(Tuple.Create(false, T._("参数设置成功")), Next(f.Notes));
            p = Next(f.Loaded).Item1;
            Assert.Equal(7, p.DeviceStateValue);
            Assert.Equal(60, p.IntervalValue);
            Assert.Equal(0, p.RecordsNumberActual);

            p.StartModelValue = 1;
            f.Cusb.SetParameters(p, 1);
            Assert.Equal(Tuple.Create(false, T._("快速格式化成功")), Next(f.Notes));
            p = Next(f.Loaded).Item1;
            Assert.Equal(4, p.DeviceStateValue);

            p.StartModelValue = 2;
            // A timed start an hour before the logger's clock is expected to give the two error
            // notes, in this order.
            p.TimingStart = CUSB.DeviceTime.AddHours(-1);
            f.Cusb.SetParameters(p, 0);
            Assert.Equal(Tuple.Create(true, T._("启动时间错误，请进入配置页面修改定时启动时间")), Next(f.Notes));
            Assert.Equal(Tuple.Create(true, T._("参数设置失败")), Next(f.Notes));
        }

        /// <summary>
        /// UsbCommand on its own, as the monitor drives it: every request ends in Flag or Error.
        /// </summary>
        [Fact]
        public void UsbCommandEndsEachRequestWithFlagOrError()
        {
            new UsbCommand();   // no device to listen to
            USBParameters p = Plug(Memory(9, 20)).Item1;
            var cmd = new UsbCommand(USB.SupportDevice[0]);
            // Waits up to 5 s for either outcome and returns false on timeout.
            Func<bool> ends = () => SpinWait.SpinUntil(() => cmd.Flag || cmd.Error, 5000);

            // A command that has not read this logger still sends all packets of p's protocol.
            cmd.SetParameter(p);
            Assert.True(ends() && cmd.Flag);
            Assert.Contains("state=7", File.ReadAllLines(f.File));

            // p still counts the 20 records that the set has cleared: the download fails.
            cmd.GetRecord(p, false);
            Assert.True(ends() && cmd.Error);

            // Deleting the file unplugs the logger; once the disconnect is seen, the next request
            // is expected to fail at once, with no wait.
            File.Delete(f.File);
            Next(f.Disconnected);
            cmd.SetParameter(p);
            Assert.True(cmd.Error);
            Assert.Equal("disconnect", cmd.Message);
        }

        [Fact]
        public void StopARecordingLoggerAndRefuseAStoppedOne()
        {
            USBParameters p = Plug(Memory(7, 20)).Item1;
            f.Cusb.SetStop(p);
            Assert.Equal(Tuple.Create(false, T._("设备停止成功")), Next(f.Notes));
            USBParameters d = Next(f.Done);
            Assert.Equal(9, d.DeviceStateValue);
            Assert.Equal(20, d.RecordDT.Rows.Count);

            f.Cusb.SetStop(d);
            Assert.Equal(Tuple.Create(true, T._("设备停止失败")), Next(f.Notes));
        }

        [Fact]
        public void FirmwareUpdateWithProgressAndCancel()
        {
            USBParameters p = Plug(Memory(7, 20)).Item1;
            int total = 0;
            f.Progress = (current, all) => total = all;
            try
            {
                // 18 progress steps fit 58 bytes a packet, the size the second image assumes: 17
                // full packets make 986 bytes and a last one holds 14.
                f.Cusb.UpdateFirmware(p, Image(21, 1000));
                Next(f.Done);
                Assert.Equal(18, total);
                Assert.Contains("firmware=21", File.ReadAllLines(f.File));

                f.Progress = (current, all) => f.Cusb.CancelUpdateFirmware();
                f.Cusb.UpdateFirmware(p, Image(22, 58 * 5000));
                Next(f.Done);
                Assert.True(f.Cusb.currCmd.FirmwareUpdateProgress["CurrentNumber"] < 5000);
                Assert.Contains("firmware=21", File.ReadAllLines(f.File));
            }
            finally
            {
                f.Progress = delegate { };
            }
        }

        [Fact]
        public void UnpluggedLoggerIsNoticedAndConnectsAgain()
        {
            Plug(Memory(7, 20));
            // Moving the file away unplugs the logger but keeps its memory, so moving it back
            // plugs in the same logger.
            File.Move(f.File, f.File + ".away");
            Assert.Equal(Dsn, Next(f.Disconnected));
            File.Move(f.File + ".away", f.File);
            Assert.Equal(Dsn, Next(f.Loaded).Item2);
        }
    }
}
