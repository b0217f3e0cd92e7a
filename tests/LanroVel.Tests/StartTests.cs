/*
 * Runs LanroVel.exe under mono as a child process with standard input and output redirected, and
 * points LANROVEL_LOGGER at a copy of stubs/logger.txt in a fresh temporary folder. Output lines
 * are queued as they arrive, and WaitFor takes lines from the queue until one starts with the
 * expected text. The commands must go in this order: download only after the record count has
 * appeared, export after the download finishes, then quit. The exported report is checked for the
 * serial the program printed and for a record time.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace LanroVel.Tests
{
    /// <summary>
    /// The console start, driven with typed commands against the stand-in logger.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void TheStartConnectsDownloadsAndExports()
        {
            string dir = Path.Combine(Path.GetTempPath(), "lanrovel-start-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string loggerFile = Path.Combine(dir, "logger.txt");
            string report = Path.Combine(dir, "report.txt");
            string here = Path.GetDirectoryName(new Uri(typeof(StartTests).Assembly.CodeBase).LocalPath);
            // The stubs folder lies five levels above the test output folder.
            File.Copy(Path.Combine(here, "..", "..", "..", "..", "..", "stubs", "logger.txt"), loggerFile);

            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(here, "LanroVel.exe") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = dir
            };
            info.EnvironmentVariables["LANROVEL_LOGGER"] = loggerFile;
            var lines = new BlockingCollection<string>();
            using (var program = Process.Start(info))
            {
                // The handler runs on a reader thread, and the BlockingCollection hands each line
                // to the test thread. A null Data marks the end of the stream.
                program.OutputDataReceived += (s, e) => { if (e.Data != null) lines.Add(e.Data); };
                program.BeginOutputReadLine();
                try
                {
                    // The serial line is kept so the report can be checked against the printed
                    // value.
                    string serial = WaitFor(lines, "序列号: ");
                    WaitFor(lines, "已记录次数: 20");
                    // CUSB's next pass notes the new device count and drops requests made before it.
                    System.Threading.Thread.Sleep(300);
                    program.StandardInput.WriteLine("download");
                    WaitFor(lines, "下载完成: 20");
                    program.StandardInput.WriteLine("export " + report);
                    WaitFor(lines, "导出成功");
                    program.StandardInput.WriteLine("quit");
                    Assert.True(program.WaitForExit(10000));

                    string text = File.ReadAllText(report);
                    Assert.Contains(serial.Substring("序列号: ".Length), text);
                    Assert.Contains("2024-05-01 09:35:00", text);
                }
                finally
                {
                    // Killing a process that is still running stops a failed assert from leaving
                    // the program alive.
                    if (!program.HasExited) program.Kill();
                }
            }
        }

        static string WaitFor(BlockingCollection<string> lines, string start)
        {
            string line;
            // Each wait allows up to 20 seconds for the next line. Lines without the prefix are
            // discarded, so text printed before a call cannot be matched by a later WaitFor.
            while (lines.TryTake(out line, TimeSpan.FromSeconds(20)))
            {
                if (line.StartsWith(start)) return line;
            }
            throw new TimeoutException("no line starting with " + start);
        }
    }
}
