/*
 * Drives the two alarm delay pickers through their combo boxes, found by control name.
 * AlarmDelayBox shows days, hours and minutes for a Value in minutes. AlarmDelayBoxHms takes
 * seconds but reads back in tens of seconds. The tests check the split, the clamping at either end
 * and what a user's pick does to the other boxes.
 */
using System.Linq;
using System.Windows.Forms;
using LanroVel.Controls;
using Xunit;

namespace LanroVel.Tests
{
    public class DelayBoxTests
    {
        static ComboBox Box(Control c, string name) => (ComboBox)c.Controls[name];

        /// <summary>
        /// Joins the Text of the named boxes with spaces, the form every assertion compares.
        /// </summary>
        static string Shown(Control c, params string[] names) => string.Join(" ", names.Select(n => Box(c, n).Text));

        [Fact]
        public void DelayBox_ShowsDaysHoursMinutesAndReadsBack()
        {
            var box = new AlarmDelayBox();
            // 1500 minutes is 1440 + 60, so 1 day, 1 hour and 0 minutes.
            box.Value = 1500;
            Assert.Equal("1 1 0", Shown(box, "cbxDay", "cbxHour", "cbxMinute"));
            Assert.Equal(1500, box.Value);
            box.Value = 0;
            // 2 * 1440 + 3 * 60 + 7 = 3067 minutes, which reads back unchanged.
            box.Value = 2 * 1440 + 3 * 60 + 7;
            Assert.Equal("2 3 7", Shown(box, "cbxDay", "cbxHour", "cbxMinute"));
            Assert.Equal(3067, box.Value);
        }

        /// <summary>
        /// 50000 minutes lies beyond 31 days, which are 31 * 1440 = 44640 minutes, and -5 clamps up
        /// to 0.
        /// </summary>
        [Theory]
        [InlineData(50000, 44640, "31 0 0")]
        [InlineData(-5, 0, "0 0 0")]
        public void DelayBox_ClampsToZeroAnd31Days(int set, int expected, string shown)
        {
            var box = new AlarmDelayBox();
            box.Value = set;
            Assert.Equal(expected, box.Value);
            Assert.Equal(shown, Shown(box, "cbxDay", "cbxHour", "cbxMinute"));
        }

        [Fact]
        public void DelayBox_UserPickChangesValue()
        {
            var box = new AlarmDelayBox();
            box.Value = 1500;
            // The minute index equals the minute, so index 30 gives 1500 + 30.
            Box(box, "cbxMinute").SelectedIndex = 30;
            Assert.Equal(1530, box.Value);
        }

        [Fact]
        public void DelayBox_Picking31DaysZeroesHoursAndMinutes()
        {
            var box = new AlarmDelayBox();
            box.Value = 1530;
            // Index 31 is 31 days, the top value, so the hour and minute boxes drop to 0.
            Box(box, "cbxDay").SelectedIndex = 31;
            Assert.Equal("31 0 0", Shown(box, "cbxDay", "cbxHour", "cbxMinute"));
            Assert.Equal(44640, box.Value);
        }

        [Fact]
        public void DelayBoxHms_ShowsValueAndReadsBackInTenSecondUnits()
        {
            var box = new AlarmDelayBoxHms();
            // 3725 s is 1 h 2 min 5 s. The seconds box shows 0 and Value returns 372, that is 3720
            // s in tens.
            box.Value = 3725;
            Assert.Equal("1 2 0", Shown(box, "cbxHour", "cbxMinute", "cbxSecond"));
            Assert.Equal(372, box.Value);
        }

        [Fact]
        public void DelayBoxHms_SetMaxHoursMovesTheClamp()
        {
            var box = new AlarmDelayBoxHms();
            // The default clamp of 3240 tens is 32400 s, or 9 hours. After setMax_Hours = 12 the
            // hour box has 13 items (0 to 12) and the clamp is 12 * 3600 / 10 = 4320.
            box.Value = 50000;
            Assert.Equal(3240, box.Value);
            box.setMax_Hours = 12;
            Assert.Equal(13, Box(box, "cbxHour").Items.Count);
            box.Value = 50000;
            Assert.Equal("12 0 0", Shown(box, "cbxHour", "cbxMinute", "cbxSecond"));
            Assert.Equal(4320, box.Value);
        }

        [Fact]
        public void DelayBoxHms_PickingTopHourZeroesMinutesAndSeconds()
        {
            var box = new AlarmDelayBoxHms();
            box.Value = 3 * 3600 + 25 * 60 + 40;
            // Index 9 is the default top hour, so picking it zeroes minutes and seconds, giving
            // 3240.
            Box(box, "cbxHour").SelectedIndex = 9;
            Assert.Equal("9 0 0", Shown(box, "cbxHour", "cbxMinute", "cbxSecond"));
            Assert.Equal(3240, box.Value);
        }
    }
}
