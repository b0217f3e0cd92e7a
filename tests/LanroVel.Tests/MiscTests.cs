/*
 * Checks the Misc helpers: database times lose their milliseconds, a date string parses to local
 * midnight, an unparsable one gives DateTime.MinValue with the exception written to standard
 * error, and the byte cipher gives fixed results for two keys.
 */
using System;
using System.IO;
using LanroVel.Utils;
using Xunit;

namespace LanroVel.Tests
{
    public class MiscTests
    {
        [Fact]
        public void MiscTruncatesDbTimesConvertsAndEncrypts()
        {
            Assert.Equal(new DateTime(2024, 5, 6, 10, 15, 30), Misc.GetDBDateTime(new DateTime(2024, 5, 6, 10, 15, 30, 789)));
            DateTime now = Misc.GetDBCurrDateTime();
            Assert.Equal(0, now.Millisecond);
            // GetDBCurrDateTime reads the clock, so the test only checks that it lands within five
            // seconds of now.
            Assert.True((DateTime.Now - now).TotalSeconds < 5);
            Assert.Equal(new DateTime(2024, 5, 6), Misc.ConverToLocalDateTime("2024-05-06"));
            // Key 0x80 tests every bit, so the byte comes back complemented; 0x10 only the low five.
            Assert.Equal((byte)0xED, Misc.DecryptionEncryption1(0x12, 0x80));
            Assert.Equal((byte)0xE1, Misc.DecryptionEncryption1(0x12, 0x10));
        }

        [Fact]
        public void BadDbTimeShowsTheErrorAndGivesMinValue()
        {
            TextWriter old = Console.Error;
            StringWriter error = new StringWriter();
            // Standard error is redirected so the message can be read back, and restored in
            // finally so a failed assert does not leave later output captured.
            Console.SetError(error);
            try
            {
                Assert.Equal(DateTime.MinValue, Misc.ConverToLocalDateTime("no date"));
            }
            finally
            {
                Console.SetError(old);
            }
            // The written error names both the exception type and the rejected input.
            Assert.Contains("FormatException", error.ToString());
            Assert.Contains("no date", error.ToString());
        }
    }
}
