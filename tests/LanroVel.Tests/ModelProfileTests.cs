/*
 * Each test builds a fresh USBParameters through Make and reads what the ModelValue setter fills
 * in from the model number, protocol and firmware. The tests cover the model's limits and option
 * lists, how ModelDesc is named, code-to-label conversion, when firmware updates are allowed and
 * which firmware files match, serial number checks, and time zone arithmetic. No instance is
 * shared between tests, but labels go through the static T._ translator, so expected values are
 * built through it too. A later change to ProtocolVersion or FirmwareVersionValue is not
 * re-applied unless ModelValue is set again.
 */
using System;
using LanroVel.Consts;
using LanroVel.Models;
using Xunit;

namespace LanroVel.Tests
{
    // Model profile, serial check and time zones through USBParameters.
    public class ModelProfileTests
    {
        // The setter reads ProtocolVersion and FirmwareVersionValue, so they go first.
        private static USBParameters Make(int model, int protocol = 50, int firmware = 20)
        {
            var p = new USBParameters { ProtocolVersion = protocol, FirmwareVersionValue = firmware };
            p.ModelValue = model;
            return p;
        }

        [Fact]
        public void ModelValueFillsTheProfileOfTheModel()
        {
            // Firmware 17 is shown as "V1.7": the tens digit and the units digit become the two
            // parts of the version.
            var p = Make(21, firmware: 17);
            Assert.Equal("TemMini", p.ModelDesc);
            Assert.Equal("V1.7", p.FirmwareVersionDesc);
            Assert.Equal(32000, p.DevicerCapacityMax);
            Assert.Equal(70, p.MeasureRangeTempUpperC);
            Assert.Equal(-30, p.MeasureRangeTempLowerC);
            Assert.Equal(new[] { 0, 2 }, p.AlarmModeTempCollection);
            Assert.Equal("12.0", p.DelayTimeMaxValueDSC);
            // This model offers a single PDF language, so the list has one entry.
            Assert.Equal(new[] { T._("英文") }, p.PdfLanguageCollection);
            Assert.False(p.DispalyTimeAvailable);
            Assert.True(p.IsCompatible);
        }

        [Fact]
        public void UnusedLimitMarkersFollowTheProtocolWhereTheModelTakesThem()
        {
            // Model 64 keeps the unused-limit marker at 300 below protocol 35 and switches to
            // 400/-400 from 35, while model 21 stays at 300 even at 35.
            Assert.Equal(300, Make(64, protocol: 34).UnsedUpperSensor1);
            var p = Make(64, protocol: 35);
            Assert.Equal(400, p.UnsedUpperSensor1);
            Assert.Equal(-400, p.UnsedLowerSensor1);
            Assert.Equal(300, Make(21, protocol: 35).UnsedUpperSensor1);
        }

        [Fact]
        public void UnknownModelIsUnknownRefusedAndKeepsTheLastProfile()
        {
            var unknown = Make(999);
            Assert.Equal("Unknown", unknown.ModelDesc);
            Assert.False(unknown.IsCompatible);
            // Setting an unknown model after a known one leaves the earlier profile values in
            // place, so the capacity is still model 21's 32000.
            var p = Make(21);
            p.ModelValue = 999;
            Assert.Equal(32000, p.DevicerCapacityMax);
        }

        [Fact]
        public void ModelDescNamingRules()
        {
            // Model 53256's name follows the PDF language: one label gives "GSP-8", the other
            // gives the entry in USB.ProductIds.
            var gsp = Make(53256);
            gsp.SetPdfLanguage(T._("英文"));
            Assert.Equal("GSP-8", gsp.ModelDesc);
            gsp.SetPdfLanguage(T._("中文"));
            Assert.Equal(USB.ProductIds[53256], gsp.ModelDesc);
            Assert.NotEqual("GSP-8", gsp.ModelDesc);

            // Firmware 21 renames models 4116 and 4372 to the RC51 black names, while 4116 at
            // firmware 20 keeps "Tem20".
            Assert.Equal("Tem20", Make(4116, firmware: 20).ModelDesc);
            Assert.Equal(Public.RC51BlackModel, Make(4116, firmware: 21).ModelDesc);
            Assert.Equal(Public.RC51HBlackModel, Make(4372, firmware: 21).ModelDesc);

            // CustomModelDesc is ignored until ProductProperty is 2, so the first read still gives
            // the model's own name.
            var custom = Make(12293);
            custom.CustomModelDesc = "Custom";
            Assert.Equal("TEM 5PLUS", custom.ModelDesc);
            custom.ProductProperty = 2;
            Assert.Equal("Custom", custom.ModelDesc);
        }

        [Fact]
        public void DescCollectionAndSetMapCodesToLabelsAndBack()
        {
            var p = Make(51);
            var languages = p.PdfLanguageCollection;
            // Each language's position in PdfLanguageCollection is the value stored by
            // SetPdfLanguage, and the description reads back the same label.
            for (int i = 0; i < languages.Count; i++)
            {
                p.SetPdfLanguage(languages[i]);
                Assert.Equal(i, p.PdfLanguageValue);
                Assert.Equal(languages[i], p.PdfLanguageDesc);
            }
            p.SetAllowCycle(p.AllowCycleCollection[1]);
            Assert.Equal(1, p.AllowCycleValue);
            // A label that is not in the list leaves the description at the collection's first
            // entry.
            p.SetAllowCycle("?");
            Assert.Equal(p.AllowCycleCollection[0], p.AllowCycleDesc);
            // Setting the value picks the description by index.
            p.StartModelValue = 1;
            Assert.Equal(p.StartModelCollection[1], p.StartModelDesc);
        }

        [Fact]
        public void CanUpdateFirmwareRules()
        {
            // The tests fix these boundaries: model 45216 passes at protocol 51 and fails at 50,
            // 16392 passes at firmware 19 and fails at 18, 12296 fails even at 19, and 17160
            // passes at protocol 51 but fails at 50 with firmware 19.
            Assert.True(Make(45216, protocol: 51).CanUpdateFirmware());
            Assert.False(Make(45216, protocol: 50).CanUpdateFirmware());
            Assert.True(Make(16392, firmware: 19).CanUpdateFirmware());
            Assert.False(Make(16392, firmware: 18).CanUpdateFirmware());
            Assert.False(Make(12296, firmware: 19).CanUpdateFirmware());
            Assert.True(Make(17160, protocol: 51).CanUpdateFirmware());
            Assert.False(Make(17160, protocol: 50, firmware: 19).CanUpdateFirmware());
            // Model 21 is refused at protocol 54 until SupporUpdateFirmware is set, which then
            // allows the update.
            var p = Make(21, protocol: 54);
            Assert.False(p.CanUpdateFirmware());
            p.SupporUpdateFirmware = true;
            Assert.True(p.CanUpdateFirmware());
        }

        [Fact]
        public void IsFirmwareMatchFollowsTheSeries()
        {
            Assert.True(Make(45472).IsFirmwareMatch(46496));      // TL-10
            Assert.False(Make(45472).IsFirmwareMatch(45216));
            // For model 45216 the result depends on the installed firmware: at 25 it accepts 49313
            // but not its own number, at 21 it refuses its own number, and at 30 it accepts it.
            Assert.True(Make(45216, firmware: 25).IsFirmwareMatch(49313)); // TL-100
            Assert.False(Make(45216, firmware: 25).IsFirmwareMatch(45216));
            Assert.False(Make(45216, firmware: 21).IsFirmwareMatch(45216));
            Assert.True(Make(45216, firmware: 30).IsFirmwareMatch(45216));
            Assert.True(Make(17).IsFirmwareMatch(18));            // RC-17
            // The LogEt8 group 1 match needs firmware 30, and 29 is refused.
            Assert.True(Make(16648, firmware: 30).IsFirmwareMatch(16392)); // LogEt8 group 1
            Assert.False(Make(16648, firmware: 29).IsFirmwareMatch(16392));
            Assert.True(Make(16904).IsFirmwareMatch(16904));      // group 2
            Assert.True(Make(17672).IsFirmwareMatch(17416));      // group 3
            Assert.False(Make(12296).IsFirmwareMatch(12296));     // LogEt8, no group
            Assert.True(Make(17160).IsFirmwareMatch(17928));      // LogEt5
            Assert.True(Make(21).IsFirmwareMatch(21));            // no series: own number only
            Assert.False(Make(21).IsFirmwareMatch(51));
        }

        [Fact]
        public void SetSerialNumStoresOnlyASerialThatPassesTheModelRule()
        {
            // A rejected serial returns false and leaves the previously stored serial unchanged,
            // as the final assert shows.
            var p = Make(4101);
            Assert.True(p.SetSerialNum("TM0001X00042"));
            Assert.Equal("TM0001X00042", p.SerialNum);
            Assert.False(p.SetSerialNum("TM000DX00042")); // sixth character not 1-9 or A-C
            Assert.False(p.SetSerialNum("TM0001X00000")); // sequence number 0
            Assert.False(p.SetSerialNum("EF0001X00042")); // prefix of another model
            Assert.False(p.SetSerialNum("TM0001X0042"));  // 11 characters
            Assert.Equal("TM0001X00042", p.SerialNum);
        }

        [Fact]
        public void SerialRulesDifferPerModel()
        {
            // Each model has its own rule: 51 refuses a letter among the digits, 21 takes the
            // "TMM" prefix but not "EMQ", 55 accepts any text, and an unknown model refuses
            // everything.
            Assert.True(Make(51).SetSerialNum("EL0123456789"));
            Assert.False(Make(51).SetSerialNum("EL01234567X9"));
            Assert.True(Make(21).SetSerialNum("TMM123400042"));
            Assert.False(Make(21).SetSerialNum("EMQ123400042"));
            Assert.True(Make(55).SetSerialNum("any"));
            Assert.False(Make(999).SetSerialNum("TM0001X00042"));
        }

        [Fact]
        public void TimedStartIsConvertedFromTheLoggerZoneToUtc()
        {
            // Firmware 18 with zone hour 8 gives "UTC +08:00" and zone number 8, so a 08:00 timed
            // start becomes 00:00 UTC, and UTCToLocalTime with zone 8 brings it back.
            var p = Make(21, firmware: 18);
            p.TimeZoneHour = 8;
            p.TimingStart = new DateTime(2024, 1, 1, 8, 0, 0);
            Assert.Equal("UTC +08:00", p.TimeZoneDesc);
            Assert.Equal(8, (int)p.GetTimeZoneValueOrDSC(0, p.TimeZoneDesc));
            Assert.Equal("UTC +08:00", p.GetTimeZoneValueOrDSC(1, 8));
            Assert.Equal(new DateTime(2024, 1, 1, 0, 0, 0), p.TimingStartUniversal);
            DateTime local = DateTime.MinValue;
            p.UTCToLocalTime(8, p.TimingStartUniversal, ref local);
            Assert.Equal(p.TimingStart, local);
        }

        [Theory]
        [InlineData(5, 45, "UTC +05:45", 31, 345)]
        [InlineData(19, 0, "UTC -05:00", 19, -300)]
        [InlineData(15, 30, "UTC -09:30", 37, -570)]
        public void ZonesWithMinutesAndNegativeZones(int hour, int min, string desc, int zone, int offsetMinutes)
        {
            // Hours from 13 up stand for negative zones: 19 gives "UTC -05:00" and 15:30 gives
            // "UTC -09:30". Example: in zone 19, a 12:00 start minus -300 minutes becomes 17:00
            // UTC.
            var p = Make(21, firmware: 18);
            Assert.Equal(desc, p.UTC(hour, min));
            Assert.Equal(hour, p.timeZoneSectionHour(desc));
            Assert.Equal(min, p.timeZoneSectionMin(desc));
            p.TimeZoneHour = hour;
            p.TimeZoneMintue = min;
            p.TimingStart = new DateTime(2024, 6, 1, 12, 0, 0);
            Assert.Equal(zone, (int)p.GetTimeZoneValueOrDSC(0, p.TimeZoneDesc));
            Assert.Equal(p.TimingStart.AddMinutes(-offsetMinutes), p.TimingStartUniversal);
            DateTime local = DateTime.MinValue;
            p.UTCToLocalTime(zone, p.TimingStartUniversal, ref local);
            Assert.Equal(p.TimingStart, local);
        }

        [Fact]
        public void TimeZoneListDependsOnFirmwareAndIndexIsTheZoneNumber()
        {
            // Firmware 17 lists 24 zones and firmware 18 lists 38, and in both lists a zone's
            // index is its zone number.
            Assert.Equal(24, Make(21, firmware: 17).TimeZoneCollection.Count);
            var p = Make(21, firmware: 18);
            var zones = p.TimeZoneCollection;
            Assert.Equal(38, zones.Count);
            for (int i = 0; i < zones.Count; i++)
                Assert.Equal(i, (int)p.GetTimeZoneValueOrDSC(0, zones[i]));
            // An unknown description gives zone 0, an unknown number in mode 1 gives null, an
            // unparsable description in mode 1 gives "fail", and "GMT" parses to hour 0.
            Assert.Equal(0, (int)p.GetTimeZoneValueOrDSC(0, "UTC +99:00"));
            Assert.Null(p.GetTimeZoneValueOrDSC(1, 99));
            Assert.Equal("fail", p.GetTimeZoneValueOrDSC(1, "x"));
            Assert.Equal(0, p.timeZoneSectionHour("GMT"));
        }
    }
}
