using System;
using System.Drawing;
using System.Windows.Forms;
using LanroVel.Controls;

namespace DelayBoxes
{
    // Shows both delay boxes with a starting value each. An optional argument, a number of
    // seconds, closes the form after that time (for a check run).
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            var days = new AlarmDelayBox { Location = new Point(130, 12) };
            days.Value = 1500;                    // minutes: 1 D 1 H 0 M
            var hms = new AlarmDelayBoxHms { Location = new Point(130, 44) };
            hms.setMax_Hours = 12;
            hms.Value = 3725;                     // seconds: 1 H 2 M 0 S (rounded down to 10 s)

            var form = new Form { Text = "Delay boxes", ClientSize = new Size(340, 80) };
            form.Controls.Add(new Label { Text = "AlarmDelayBox", Location = new Point(10, 15), AutoSize = true });
            form.Controls.Add(days);
            form.Controls.Add(new Label { Text = "AlarmDelayBoxHms", Location = new Point(10, 47), AutoSize = true });
            form.Controls.Add(hms);
            form.FormClosed += (s, e) => Console.WriteLine("AlarmDelayBox.Value = " + days.Value + ", AlarmDelayBoxHms.Value = " + hms.Value);

            if (args.Length > 0)
            {
                var timer = new Timer { Interval = int.Parse(args[0]) * 1000 };
                timer.Tick += (s, e) => form.Close();
                timer.Start();
            }
            Application.Run(form);
        }
    }
}
