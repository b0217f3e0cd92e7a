using LanroVel.Consts;
using LanroVel.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace LanroVel.Models
{
    /// <summary>
    /// Extends Parameters, overriding its Desc getters, collections and Set* methods for the model
    /// codes the ModelValue setter recognises.
    /// </summary>
    [Serializable]
    public class USBParameters : Parameters
    {
        private string modelDesc;
        /// <summary>
        /// Selects which list TimeZoneCollection returns: 24 gives only the whole-hour zones, any
        /// other value gives all 38. It starts at 38 and only the ModelValue cases for models 21
        /// and 267 change it, based on firmware version.
        /// </summary>
        private int timeZoneNumber = 38;

        /// <summary>
        /// Maps the device's time-zone index to its label. Indices 0-12 are UTC +0 to +12, 13-23
        /// are UTC -11 to -1, and 24-37 are the fractional zones. TimeZoneCollection and the offset
        /// switches in UTCToLocalTime and LocalTimeToUTC use the same order, so all three must
        /// change together.
        /// </summary>
        private Dictionary<int, string> dictTimeZone = new Dictionary<int, string>
        {
            {0,"UTC +00:00"},
            {1,"UTC +01:00"},
            {2,"UTC +02:00"},
            {3,"UTC +03:00"},
            {4,"UTC +04:00"},
            {5,"UTC +05:00"},
            {6,"UTC +06:00"},
            {7,"UTC +07:00"},
            {8,"UTC +08:00"},
            {9,"UTC +09:00"},
            {10,"UTC +10:00"},
            {11,"UTC +11:00"},
            {12,"UTC +12:00"},
            {13,"UTC -11:00"},
            {14,"UTC -10:00"},
            {15,"UTC -09:00"},
            {16,"UTC -08:00"},
            {17,"UTC -07:00"},
            {18,"UTC -06:00"},
            {19,"UTC -05:00"},
            {20,"UTC -04:00"},
            {21,"UTC -03:00"},
            {22,"UTC -02:00"},
            {23,"UTC -01:00"},
            {24,"UTC +12:45"},
            {25,"UTC +11:30"},
            {26,"UTC +10:30"},
            {27,"UTC +09:30"},
            {28,"UTC +08:45"},
            {29,"UTC +08:30"},
            {30,"UTC +06:30"},
            {31,"UTC +05:45"},
            {32,"UTC +05:30"},
            {33,"UTC +04:30"},
            {34,"UTC +03:30"},
            {35,"UTC -03:30"},
            {36,"UTC -04:30"},
            {37,"UTC -09:30"},
        };

        /// <summary>
        /// Upper bound on the start delay, shown by DelayTimeMaxValueDSC. It starts at what
        /// GetSecondsByHourDesc returns for "24", and some ModelValue cases lower it to the "12"
        /// value. A model whose case doesn't assign it keeps whatever value it already holds.
        /// </summary>
        public int DelayTimeMaxValue { get; set; } = LanroVel.Consts.Public.GetSecondsByHourDesc("24");
        /// <summary>
        /// Sizes the four alarm select-state arrays to three entries, one per limit level, and sets
        /// default feature availability. These defaults hold only until ModelValue is assigned. The
        /// per-model case then overwrites several of the same flags, such as KeyToneAllowAvailable
        /// and IntervalShortenedAvailable.
        /// </summary>
        public USBParameters()
        {
            TempAlarmUpperSelectState = new int[3];
            TempAlarmLowerSelectState = new int[3];
            HumiAlarmUpperSelectState = new int[3];
            HumiAlarmLowerSelectState = new int[3];

            // Off by default. The ModelValue setter turns some of these on per model, for example
            // KeyToneAllowAvailable for 53256, 64 and 65.
            ButtonStopAllowAvailable = false;
            KeyToneAllowAvailable = false;
            AlarmToneAllowAvailable = false;
            StroageModelAvailable = false;
            IntervalShortenedAvailable = false;

            // On by default. The ModelValue setter never assigns StartModelAvailable,
            // TimeZoneAvailable, TravelNumAvailable, MKTAvailable or the two stop-mode flags, so
            // the setter leaves them true for every model.
            StartModelAvailable = true;
            // This is RepeatedlyStartAvailable, a different member from the
            // RepeatedlyStartAvaiable property declared in this class and assigned by the
            // ModelValue setter.
            RepeatedlyStartAvailable = true;
            PauseAllowAvailable = true;
            TimeZoneAvailable = true;
            TravelNumAvailable = true;
            MKTAvailable = true;
            StopModeActualAvailable = true;
            StopModeSetAvailable = true;
        }

        /// <summary>
        /// Builds the label from TimeZoneHour and TimeZoneMintue through UTC; for example, hour 20
        /// and minute 30 give "UTC -04:30". TimingStartUniversal looks this label up in
        /// dictTimeZone, so an hour/minute pair whose label isn't in the table resolves to index 0.
        /// </summary>
        public override string TimeZoneDesc
        {
            get
            {
                return UTC(TimeZoneHour, TimeZoneMintue);
            }
        }

        /// <summary>
        /// UTC时间转换为本地时间
        /// </summary>
        /// <param name="timeZone">时区</param>
        /// <param name="originalTime">转换的时间</param>
        /// <param name="laterTime">转换后的时间</param>
        public override void UTCToLocalTime(int timeZone, DateTime originalTime, ref DateTime laterTime)
        {
            // Any exception, such as AddHours going past DateTime.MaxValue or below
            // DateTime.MinValue, is swallowed, which leaves laterTime as the caller passed it.
            try
            {
                // Adds the zone's offset to the UTC time, using AddHours for whole-hour zones and
                // AddMinutes for fractional ones. For example, index 32 ("UTC +05:30") adds 330
                // minutes and index 24 ("UTC +12:45") adds 765. An index outside 0-37 matches no
                // case, so the ref argument keeps its incoming value.
                switch (timeZone)
                {
                    case 0: laterTime = originalTime.AddHours(0); break;
                    case 1: laterTime = originalTime.AddHours(1); break;
                    case 2: laterTime = originalTime.AddHours(2); break;
                    case 3: laterTime = originalTime.AddHours(3); break;
                    case 4: laterTime = originalTime.AddHours(4); break;
                    case 5: laterTime = originalTime.AddHours(5); break;
                    case 6: laterTime = originalTime.AddHours(6); break;
                    case 7: laterTime = originalTime.AddHours(7); break;
                    case 8: laterTime = originalTime.AddHours(8); break;
                    case 9: laterTime = originalTime.AddHours(9); break;
                    case 10: laterTime = originalTime.AddHours(10); break;
                    case 11: laterTime = originalTime.AddHours(11); break;
                    case 12: laterTime = originalTime.AddHours(12); break;
                    // Indices 13-23 are the negative whole-hour zones, from -11 at index 13 up to
                    // -1 at index 23, the same as in dictTimeZone.
                    case 13: laterTime = originalTime.AddHours(-11); break;
                    case 14: laterTime = originalTime.AddHours(-10); break;
                    case 15: laterTime = originalTime.AddHours(-9); break;
                    case 16: laterTime = originalTime.AddHours(-8); break;
                    case 17: laterTime = originalTime.AddHours(-7); break;
                    case 18: laterTime = originalTime.AddHours(-6); break;
                    case 19: laterTime = originalTime.AddHours(-5); break;
                    case 20: laterTime = originalTime.AddHours(-4); break;
                    case 21: laterTime = originalTime.AddHours(-3); break;
                    case 22: laterTime = originalTime.AddHours(-2); break;
                    case 23: laterTime = originalTime.AddHours(-1); break;
                    // Minute counts are hours × 60 plus minutes: 12:45 gives 12 × 60 + 45 = 765,
                    // and 08:45 gives 480 + 45 = 525.
                    case 24: laterTime = originalTime.AddMinutes(765); break;
                    case 25: laterTime = originalTime.AddMinutes(690); break;
                    case 26: laterTime = originalTime.AddMinutes(630); break;
                    case 27: laterTime = originalTime.AddMinutes(570); break;
                    case 28: laterTime = originalTime.AddMinutes(525); break;
                    case 29: laterTime = originalTime.AddMinutes(510); break;
                    case 30: laterTime = originalTime.AddMinutes(390); break;
                    case 31: laterTime = originalTime.AddMinutes(345); break;
                    case 32: laterTime = originalTime.AddMinutes(330); break;
                    case 33: laterTime = originalTime.AddMinutes(270); break;
                    case 34: laterTime = originalTime.AddMinutes(210); break;
                    // Indices 35-37 are the only negative fractional zones, so these subtract;
                    // -03:30 is -210 minutes.
                    case 35: laterTime = originalTime.AddMinutes(-210); break;
                    case 36: laterTime = originalTime.AddMinutes(-270); break;
                    case 37: laterTime = originalTime.AddMinutes(-570); break;
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// 本地时间转换为UTC时间
        /// </summary>
        /// <param name="timeZone">时区</param>
        /// <param name="originalTime">本地时间</param>
        /// <param name="conversionTime">UTC时间</param>
        public override void LocalTimeToUTC(int timeZone, DateTime originalTime, ref DateTime conversionTime)
        {
            // Exceptions from DateTime arithmetic are swallowed, leaving conversionTime as the
            // caller passed it.
            try
            {
                // Each case applies the negation of UTCToLocalTime's offset for the same index, so
                // local → UTC → local returns the starting time. For example, index 19 ("UTC
                // -05:00") adds 5 hours here and subtracts 5 there. An unknown index leaves
                // conversionTime unchanged.
                switch (timeZone)
                {
                    case 0: conversionTime = originalTime.AddHours(0); break;
                    case 1: conversionTime = originalTime.AddHours(-1); break;
                    case 2: conversionTime = originalTime.AddHours(-2); break;
                    case 3: conversionTime = originalTime.AddHours(-3); break;
                    case 4: conversionTime = originalTime.AddHours(-4); break;
                    case 5: conversionTime = originalTime.AddHours(-5); break;
                    case 6: conversionTime = originalTime.AddHours(-6); break;
                    case 7: conversionTime = originalTime.AddHours(-7); break;
                    case 8: conversionTime = originalTime.AddHours(-8); break;
                    case 9: conversionTime = originalTime.AddHours(-9); break;
                    case 10: conversionTime = originalTime.AddHours(-10); break;
                    case 11: conversionTime = originalTime.AddHours(-11); break;
                    case 12: conversionTime = originalTime.AddHours(-12); break;
                    // Negative zones move forward to reach UTC: index 13 (UTC -11:00) adds 11
                    // hours.
                    case 13: conversionTime = originalTime.AddHours(11); break;
                    case 14: conversionTime = originalTime.AddHours(10); break;
                    case 15: conversionTime = originalTime.AddHours(9); break;
                    case 16: conversionTime = originalTime.AddHours(8); break;
                    case 17: conversionTime = originalTime.AddHours(7); break;
                    case 18: conversionTime = originalTime.AddHours(6); break;
                    case 19: conversionTime = originalTime.AddHours(5); break;
                    case 20: conversionTime = originalTime.AddHours(4); break;
                    case 21: conversionTime = originalTime.AddHours(3); break;
                    case 22: conversionTime = originalTime.AddHours(2); break;
                    case 23: conversionTime = originalTime.AddHours(1); break;
                    // Fractional zones, in minutes: index 31 ("UTC +05:45") subtracts 345 and
                    // index 24 subtracts 765.
                    case 24: conversionTime = originalTime.AddMinutes(-765); break;
                    case 25: conversionTime = originalTime.AddMinutes(-690); break;
                    case 26: conversionTime = originalTime.AddMinutes(-630); break;
                    case 27: conversionTime = originalTime.AddMinutes(-570); break;
                    case 28: conversionTime = originalTime.AddMinutes(-525); break;
                    case 29: conversionTime = originalTime.AddMinutes(-510); break;
                    case 30: conversionTime = originalTime.AddMinutes(-390); break;
                    case 31: conversionTime = originalTime.AddMinutes(-345); break;
                    case 32: conversionTime = originalTime.AddMinutes(-330); break;
                    case 33: conversionTime = originalTime.AddMinutes(-270); break;
                    case 34: conversionTime = originalTime.AddMinutes(-210); break;
                    case 35: conversionTime = originalTime.AddMinutes(210); break;
                    case 36: conversionTime = originalTime.AddMinutes(270); break;
                    case 37: conversionTime = originalTime.AddMinutes(570); break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 根据时区数字或者时区描述转换成时区数字或者时区描述
        /// </summary>
        /// <param name="formatType">0：根据时区描述转换成时区数字；其他：根据时区数字转换成时区描述</param>
        /// <param name="code">时区数字或时区描述</param>
        /// <returns></returns>
        public object GetTimeZoneValueOrDSC(int formatType, object code)
        {
            // The result is boxed: an int index when formatType is 0, otherwise a string label, or
            // the string "fail" if the lookup throws.
            object timeZone;
            try
            {
                // Label → index. FirstOrDefault on a label that isn't in the table returns the
                // default pair, whose Key is 0, so an unknown label comes back as index 0, the
                // same as "UTC +00:00". A null code throws on ToString and yields "fail".
                if (formatType == 0)
                {
                    KeyValuePair<int, string> pairValue = dictTimeZone.FirstOrDefault(d => d.Value == code.ToString());
                    timeZone = pairValue.Key;
                }
                else
                {
                    // Index → label. Convert.ToInt32 runs inside the predicate, so a code it can't
                    // convert throws and yields "fail". A convertible number with no entry, such
                    // as 40, returns the default pair's Value, which is null.
                    KeyValuePair<int, string> pairValue = dictTimeZone.FirstOrDefault(d => d.Key == Convert.ToInt32(code));
                    timeZone = pairValue.Value;
                }
            }
            catch (Exception)
            {
                timeZone = "fail";
            }
            return timeZone;
        }

        #region - 参数

        //设备型号的描述
        public override string ModelDesc
        {
            get
            {
                // Casting to ushort keeps the low 16 bits; the largest code in this class, 53256,
                // fits, so every known code maps to itself. A code missing from ProductIds gives
                // "Unknown" before any other rule applies.
                if (!LanroVel.Consts.USB.ProductIds.ContainsKey((ushort)this.ModelValue))
                    return "Unknown";

                // Customized devices show CustomModelDesc instead of the table name. IsCustomized
                // requires ProductProperty of 2 or more and one of five model codes.
                if (IsCustomized())
                {
                    return CustomModelDesc;
                }
                else
                {
                    // isRC51Black already requires model 4116 or 4372 with firmware of at least
                    // 21. These two checks split that group by model: 4116 gives RC51BlackModel
                    // and 4372 gives RC51HBlackModel.
                    if (isRC51Black() && isTemLog20())
                        return LanroVel.Consts.Public.RC51BlackModel;
                    if (isRC51Black() && isTemLog20H())
                        return LanroVel.Consts.Public.RC51HBlackModel;
                    // Model 53256 shows "GSP-8" only when PdfLanguageDesc equals the T._ result
                    // for "英文", which happens when PdfLanguageValue is 0. Otherwise it falls
                    // through to the ProductIds name.
                    if (ModelValue == 53256 && PdfLanguageDesc == T._("英文"))
                        return "GSP-8";
                    return LanroVel.Consts.USB.ProductIds[(ushort)this.ModelValue];
                }
            }
        }
        /// <summary>
        /// 设备型号
        /// </summary>
        public override int ModelValue
        {
            get
            {
                return base.ModelValue;
            }
            // Applies the model's whole capability profile. Each case overwrites only the flags it
            // lists; a flag a case doesn't mention keeps its previous value, and an unknown code
            // stores the code without touching any flag. Several values are read from
            // ProtocolVersion and FirmwareVersionValue at assignment time, so those must already
            // hold the device's values when ModelValue is assigned; assigning ModelValue again
            // re-runs the profile.
            set
            {
                // A fresh list per assignment, so each model gets its own AlarmModeTempCollection
                // instance. Its entries are alarm-mode codes that AlarmModeTempDesc names: 0 is
                // 无报警, 1 is 单一报警 and 2 is 多重报警.
                List<int> alarmCollection = new List<int>();
                // Stored first because IsWeldaniaPro at the end of this setter reads ModelValue.
                base.ModelValue = value;
                // Unused-limit markers for the cases that take them: ±400 from protocol 35 on,
                // ±300 before. The other cases use a fixed ±300 or ±400 whatever the protocol.
                float unusedUpper1 = ProtocolVersion >= 35 ? 400 : 300;
                float unusedLower1 = ProtocolVersion >= 35 ? -400 : -300;
                float unusedUpper2 = ProtocolVersion >= 35 ? 400 : 300;
                float unusedLower2 = ProtocolVersion >= 35 ? -400 : -300;
                // Mark-function availability depends only on protocol version 56 or later. The
                // 12289/12290 case then overrides it to false.
                this.MarkFuncAvailable = ProtocolVersion >= 56;

                // Switches on base.ModelValue, the value just stored.
                switch (base.ModelValue)
                {
                    // TemMini: mode 2, one sensor and 32000 points. It is the only model here with
                    // pause allowed, and one of two with a firmware-dependent zone list: firmware
                    // 17 or lower (V1.7) gets the 24 whole-hour zones, later firmware the full 38.
                    // It also has alarm modes 0 and 2, fixed ±300 markers, no shadow data and the
                    // 12-hour delay cap. DispalyTimeAvailable is assigned true and later false in
                    // this case, so it ends false.
                    case 21://TemMini
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = true;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        timeZoneNumber = FirmwareVersionValue <= 17 ? 24 : 38;
                        DispalyTimeAvailable = true;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = false;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 300;
                        UnsedLowerSensor1 = -300;
                        UnsedUpperSensor2 = 300;
                        UnsedLowerSensor2 = -300;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        DelayTimeMaxValue = LanroVel.Consts.Public.GetSecondsByHourDesc("12");
                        break;
                    // e2 (Tem150): mode 1 with 16000 points, no cycle and no repeated start. It is
                    // the only model with CSV permission. The zone list follows firmware: 12 or
                    // lower gives the 24-entry list. Fixed ±300 markers and the 12-hour delay cap.
                    case 267://e2系列（Tem150）
                        DeviceWorkMode = 1;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 16000;
                        AllowCycleAvailable = false;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = true;
                        timeZoneNumber = FirmwareVersionValue <= 12 ? 24 : 38;
                        DispalyTimeAvailable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = false;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 300;
                        UnsedLowerSensor1 = -300;
                        UnsedUpperSensor2 = 300;
                        UnsedLowerSensor2 = -300;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        LightAvailable = false;
                        DispalyTimeAvailable = false;
                        DelayTimeMaxValue = LanroVel.Consts.Public.GetSecondsByHourDesc("12");
                        break;
                    // Tem32S: the common single-sensor profile. Mode 2, 32000 points, cycle and
                    // repeated start allowed, no pause, fixed ±300 markers, no shadow data and the
                    // 12-hour delay cap. Cases 8243 and 4116 set the same values.
                    case 51://Tem32S
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        DispalyTimeAvailable = true;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = false;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 300;
                        UnsedLowerSensor1 = -300;
                        UnsedUpperSensor2 = 300;
                        UnsedLowerSensor2 = -300;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        DelayTimeMaxValue = LanroVel.Consts.Public.GetSecondsByHourDesc("12");
                        break;
                    // Tem32Sed: same as 51 except SensorNumberValue is 0 and the second-sensor
                    // alarm and RegulateHAvailable are on. In every case of this switch,
                    // SensorNumberValue 0 comes with Sensor2AlarmAviable true. The humidity
                    // overrides, SetAlarmParStatus and CalculateParameters use humidity limits
                    // only when that flag is true.
                    case 307://Tem32Sed
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 0;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        DispalyTimeAvailable = true;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = true;
                        RegulateHAvailable = true;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = false;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 300;
                        UnsedLowerSensor1 = -300;
                        UnsedUpperSensor2 = 300;
                        UnsedLowerSensor2 = -300;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        DelayTimeMaxValue = LanroVel.Consts.Public.GetSecondsByHourDesc("12");
                        break;
                    // Hum02S: the same values as 51. Only SetSerialNum's "M03" prefix tells the
                    // two apart in this class.
                    case 8243://Hum02S
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        DispalyTimeAvailable = true;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = false;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 300;
                        UnsedLowerSensor1 = -300;
                        UnsedUpperSensor2 = 300;
                        UnsedLowerSensor2 = -300;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        DelayTimeMaxValue = LanroVel.Consts.Public.GetSecondsByHourDesc("12");
                        break;
                    // Hum02Sed: the same values as 307, with the "M04" serial prefix.
                    case 8499://Hum02Sed
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 0;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        DispalyTimeAvailable = true;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = true;
                        RegulateHAvailable = true;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = false;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 300;
                        UnsedLowerSensor1 = -300;
                        UnsedUpperSensor2 = 300;
                        UnsedLowerSensor2 = -300;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        DelayTimeMaxValue = LanroVel.Consts.Public.GetSecondsByHourDesc("12");
                        break;
                    // Rro31e: mode 1 with 32000 points, no cycle or repeated start, one sensor,
                    // fixed ±300 markers and the 12-hour cap. SetSerialNum stores any serial for
                    // this model without checking it.
                    case 55://Rro31e
                        DeviceWorkMode = 1;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = false;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        DispalyTimeAvailable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = false;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 300;
                        UnsedLowerSensor1 = -300;
                        UnsedUpperSensor2 = 300;
                        UnsedLowerSensor2 = -300;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        DelayTimeMaxValue = LanroVel.Consts.Public.GetSecondsByHourDesc("12");
                        break;
                    // Tem20: the same values as 51. isTemLog20 and isRC51Black also key on this
                    // code, and ModelDesc shows RC51BlackModel for it from firmware 21 on.
                    case 4116://Tem20
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        DispalyTimeAvailable = true;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = false;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 300;
                        UnsedLowerSensor1 = -300;
                        UnsedUpperSensor2 = 300;
                        UnsedLowerSensor2 = -300;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        DelayTimeMaxValue = LanroVel.Consts.Public.GetSecondsByHourDesc("12");
                        break;
                    // Tem20H: the same values as 307. ModelDesc shows RC51HBlackModel for it from
                    // firmware 21 on, and IsCheckDelayTime includes it.
                    case 4372://Tem20H
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 0;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        DispalyTimeAvailable = true;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = true;
                        RegulateHAvailable = true;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = false;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 300;
                        UnsedLowerSensor1 = -300;
                        UnsedUpperSensor2 = 300;
                        UnsedLowerSensor2 = -300;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        DelayTimeMaxValue = LanroVel.Consts.Public.GetSecondsByHourDesc("12");
                        break;
                    // Two codes share one profile: mode 1, 16000 points, alarm modes 0 and 1 (none
                    // or single) instead of 0 and 2, and fixed ±400 markers whatever the protocol.
                    // IsRC17Product names the same pair.
                    case 17:
                    case 4113:
                        DeviceWorkMode = 1;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 16000;
                        AllowCycleAvailable = false;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        DispalyTimeAvailable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(1);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = false;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        DelayTimeMaxValue = LanroVel.Consts.Public.GetSecondsByHourDesc("12");
                        break;
                    // RCW-800-T: the only DeviceWorkMode 0 in this switch. It has alarm modes 0
                    // and 1 like 17/4113, but ±300 markers.
                    case 18://RCW-800-T
                        DeviceWorkMode = 0;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 16000;
                        AllowCycleAvailable = false;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        DispalyTimeAvailable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(1);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = false;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 300;
                        UnsedLowerSensor1 = -300;
                        UnsedUpperSensor2 = 300;
                        UnsedLowerSensor2 = -300;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        DelayTimeMaxValue = LanroVel.Consts.Public.GetSecondsByHourDesc("12");
                        break;
                    // RMT-910: mode 1, 16000 points, no cycle or repeated start, alarm modes 0 and
                    // 2, fixed ±300 markers and the 12-hour cap.
                    case 19://RMT-910
                        DeviceWorkMode = 1;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 16000;
                        AllowCycleAvailable = false;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        DispalyTimeAvailable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = false;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 300;
                        UnsedLowerSensor1 = -300;
                        UnsedUpperSensor2 = 300;
                        UnsedLowerSensor2 = -300;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        DelayTimeMaxValue = LanroVel.Consts.Public.GetSecondsByHourDesc("12");
                        break;
                    // TM -500: the same values as 19. SetSerialNum accepts any serial starting
                    // with "TM" that passes checkSerial.
                    case 4101://TM -500
                        DeviceWorkMode = 1;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 16000;
                        AllowCycleAvailable = false;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = false;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 300;
                        UnsedLowerSensor1 = -300;
                        UnsedUpperSensor2 = 300;
                        UnsedLowerSensor2 = -300;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        DelayTimeMaxValue = LanroVel.Consts.Public.GetSecondsByHourDesc("12");
                        break;
                    // TEM 5 PLUS: mode 1, 16000 points, no cycle, shadow data on, and markers from
                    // ProtocolVersion (±400 from protocol 35, otherwise ±300). This case doesn't
                    // assign DelayTimeMaxValue, so the cap keeps its previous value.
                    case 12294://TEM 5 PLUS
                        DeviceWorkMode = 1;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 16000;
                        AllowCycleAvailable = false;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        RegulateHAvailable = false;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // TEM 10X: cycle allowed but no repeated start, shadow data on, a wide 150/-95
                    // measuring range and protocol-based markers.
                    case 13318://TEM 10X
                        DeviceWorkMode = 1;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 16000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 150;
                        MeasureRangeTempLowerC = -95;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // Mode 2, 16000 points, cycle allowed, repeated start off, shadow data, a
                    // 70/-30 range and protocol-based markers. Case 17160 sets the same values,
                    // and CanUpdateFirmware's LogEt8 route excludes both codes.
                    case 12296:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 16000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // The same values as 12296. Its serial prefix "EM2" is the same one model
                    // 16392 accepts.
                    case 17160:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 16000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // RC-5 PLUS(S): like 12296 but with repeated start allowed. IsFirmwareMatch
                    // uses this code as the package model for LogEt8 group 1.
                    case 16392: //RC-5 PLUS(S)
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 16000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // RC-5L: like 16392 but with an 85/-40 range.
                    case 16648://RC-5L
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 16000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 85;
                        MeasureRangeTempLowerC = -40;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // RC-5P: the same values as 16648. PdfLanguageCollection shares one case
                    // between the two.
                    case 18184://RC-5P
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 16000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 85;
                        MeasureRangeTempLowerC = -40;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // RC-5S: the two-sensor form, with SensorNumberValue 0 and humidity alarm and
                    // regulation on, and a 70/-30 range. IsFirmwareMatch uses this code for LogEt8
                    // group 2.
                    case 16904://RC-5S
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 0;
                        DevicerCapacityMax = 16000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = true;
                        RegulateHAvailable = true;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // TEM 5PLUS: mode 2, 32000 points, repeated start but no cycle, no shadow
                    // data, fixed ±300 markers and the 12-hour cap. SensorSetAvailable needs
                    // firmware above 10. This is one of two models that end with
                    // DispalyTimeAvailable true. ModifyParameterRang later switches its 70/-30
                    // range according to SensorTypeValue.
                    case 12293://TEM 5PLUS
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = false;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = false;
                        // Firmware 10 itself (V1.0) still gives false; 11 and up give true.
                        SensorSetAvailable = FirmwareVersionValue > 10 ? true : false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 300;
                        UnsedLowerSensor1 = -300;
                        UnsedUpperSensor2 = 300;
                        UnsedLowerSensor2 = -300;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = true;
                        LightAvailable = false;
                        DelayTimeMaxValue = LanroVel.Consts.Public.GetSecondsByHourDesc("12");
                        break;
                    // RC-4: mode 1, 16000 points, cycle on, repeated start off, shadow data, an
                    // 85/-40 range and protocol-based markers. Illumination is available and PDF
                    // language isn't.
                    case 1://RC-4
                        DeviceWorkMode = 1;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 16000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = false;
                        MeasureRangeTempUpperC = 85;
                        MeasureRangeTempLowerC = -40;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = true;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // RC-4S: the two-sensor form of RC-4 with a 70/-30 range. Illumination is
                    // available and PDF language isn't offered.
                    case 257://RC-4S
                        DeviceWorkMode = 1;
                        base.SensorNumberValue = 0;
                        DevicerCapacityMax = 16000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = true;
                        RegulateHAvailable = true;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = false;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = true;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // RC-4HC: one sensor, 70/-30, illumination available and no PDF language
                    // choice. RC-4, RC-4S and RC-4HC are the only cases that set
                    // IlluminationAviable true.
                    case 513://RC-4HC
                        DeviceWorkMode = 1;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 16000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = false;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = true;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // RC-4 PLUS: mode 2, repeated start allowed, a 150/-95 range and
                    // protocol-based markers. IsFirmwareMatch uses this code for LogEt8 group 3.
                    case 17416://RC-4 PLUS
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 16000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 150;
                        MeasureRangeTempLowerC = -95;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // RC-4PS: two-sensor, 85/-40, protocol-based markers and repeated start
                    // allowed.
                    case 17672://RC-4PS
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 0;
                        DevicerCapacityMax = 16000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = true;
                        RegulateHAvailable = true;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 85;
                        MeasureRangeTempLowerC = -40;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // Mode 2, 32000 points, shadow data, 70/-30 and fixed ±400 markers.
                    // IsFirmwareMatch uses this code as a TL-100 package model, and
                    // IsTlog100v15to20 ties silent upgrade to it.
                    case 45216:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // Like 45216 but with an 85/-40 range.
                    case 45984:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 85;
                        MeasureRangeTempLowerC = -40;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // Like 45984, except its markers follow ProtocolVersion instead of a fixed
                    // ±400.
                    case 47008:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 85;
                        MeasureRangeTempLowerC = -40;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // The two-sensor form of 45216: 70/-30 and fixed ±400 markers.
                    case 45472:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 0;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = true;
                        RegulateHAvailable = true;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // Two-sensor, 85/-40 and fixed ±400 markers.
                    case 46240:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 0;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = true;
                        RegulateHAvailable = true;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 85;
                        MeasureRangeTempLowerC = -40;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // GSP-8: the largest capacity here (100000 points) and the only model without
                    // password permission. Sensor setting is available, and key tone, alarm tone,
                    // tone interval, shortened interval, display time and light are all on. No
                    // shadow data, fixed ±400 markers, and no DelayTimeMaxValue assignment.
                    // FixSensorType changes its sensor flags afterwards when SensorTypeValue is 2.
                    case 53256:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 0;
                        DevicerCapacityMax = 100000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = false;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = true;
                        RegulateHAvailable = true;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = false;
                        SensorSetAvailable = true;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 85;
                        MeasureRangeTempLowerC = -40;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = true;
                        AlarmToneAllowAvailable = true;
                        AlarmToneInervalAvailable = true;
                        IntervalShortenedAvailable = true;
                        DispalyTimeAvailable = true;
                        LightAvailable = true;
                        break;
                    // EL-USB-RT-TEST: mode 2, 16000 points, shadow data, 70/-30, protocol-based
                    // markers and device-name setting available.
                    case 13064://EL-USB-RT-TEST
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 16000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true;
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = true;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // 32000 points, a 150/-85 range, fixed ±400 markers and no device-name
                    // setting.
                    case 46496:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true;
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 150;
                        MeasureRangeTempLowerC = -85;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // One sensor, 70/-30, fixed ±400 markers and device-name setting on. It is
                    // also the package model IsFirmwareMatch requires for TL-100 firmware 23-29.
                    case 49313:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true;
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = true;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // The two-sensor form of 49313, with device-name setting on.
                    case 49569:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 0;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = true;
                        RegulateHAvailable = true;
                        IsCompatible = true;
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = true;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // One sensor, 85/-40, fixed ±400 markers and device-name setting on.
                    case 50081:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true;
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 85;
                        MeasureRangeTempLowerC = -40;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = true;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // The two-sensor form of 50081.
                    case 50337:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 0;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = true;
                        RegulateHAvailable = true;
                        IsCompatible = true;
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 85;
                        MeasureRangeTempLowerC = -40;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = true;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // One sensor with the widest range in this switch, 150/-196, fixed ±400
                    // markers and no device-name setting.
                    case 46752:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true;
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 150;
                        MeasureRangeTempLowerC = -196;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // 16000 points with the 150/-196 range and protocol-based markers.
                    case 17928:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 16000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true;
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 150;
                        MeasureRangeTempLowerC = -196;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // 150/-85 with fixed ±400 markers and device-name setting on.
                    case 50593:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true;
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 150;
                        MeasureRangeTempLowerC = -85;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = true;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // 150/-196 with fixed ±400 markers and device-name setting on.
                    case 50849:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true;
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 150;
                        MeasureRangeTempLowerC = -196;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = true;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // A COM-to-USB model (see IsConvertCOMToUSB): 16000 points, no cycle or
                    // repeated start, a 60/-30 range, no PDF language, and key tone and alarm tone
                    // available.
                    case 64:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 16000;
                        AllowCycleAvailable = false;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true;
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = false;
                        MeasureRangeTempUpperC = 60;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = true;
                        AlarmToneAllowAvailable = true;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // The two-sensor form of 64. The humidity alarm is on but RegulateHAvailable
                    // stays false, the only two-sensor case in this switch that does so.
                    case 65:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 0;
                        DevicerCapacityMax = 16000;
                        AllowCycleAvailable = false;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = true;
                        RegulateHAvailable = false;
                        IsCompatible = true;
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = false;
                        MeasureRangeTempUpperC = 60;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = true;
                        AlarmToneAllowAvailable = true;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // 32000 points, cycle and repeated start allowed, an 85/-40 range and
                    // protocol-based markers.
                    case 66:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true;
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 85;
                        MeasureRangeTempLowerC = -40;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // The two-sensor form of 66.
                    case 67:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 0;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = true;
                        RegulateHAvailable = true;
                        IsCompatible = true;
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 85;
                        MeasureRangeTempLowerC = -40;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // A COM-to-USB model like 64, but with 32000 points and without the tones.
                    case 80:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = false;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true;
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = false;
                        MeasureRangeTempUpperC = 60;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // 45072-45075 and 45090-45093 share one pattern: 32000 points, protocol-based
                    // markers, and LED flashing available only from protocol 53. IsCustomized also
                    // counts 45072-45075 as customized when ProductProperty is 2 or more.
                    case 45072:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true;
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        // Only the eight cases from 45072 to 45093 assign LEDFlashingAvailable;
                        // every other model keeps its previous value.
                        LEDFlashingAvailable = ProtocolVersion >= 53;
                        break;
                    // Two-sensor, 70/-30.
                    case 45073:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 0;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = true;
                        RegulateHAvailable = true;
                        IsCompatible = true;
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        LEDFlashingAvailable = ProtocolVersion >= 53;
                        break;
                    // One sensor, 85/-40.
                    case 45074:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true;
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 85;
                        MeasureRangeTempLowerC = -40;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        LEDFlashingAvailable = ProtocolVersion >= 53;
                        break;
                    // Two-sensor, 85/-40.
                    case 45075:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 0;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = true;
                        RegulateHAvailable = true;
                        IsCompatible = true;
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 85;
                        MeasureRangeTempLowerC = -40;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        LEDFlashingAvailable = ProtocolVersion >= 53;
                        break;
                    // The same values as 45072; SetSerialNum gives it the "EB1" prefix.
                    case 45090:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true;
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        LEDFlashingAvailable = ProtocolVersion >= 53;
                        break;
                    // The same values as 45073.
                    case 45091:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 0;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = true;
                        RegulateHAvailable = true;
                        IsCompatible = true;
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        LEDFlashingAvailable = ProtocolVersion >= 53;
                        break;
                    // The same values as 45074.
                    case 45092:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true;
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 85;
                        MeasureRangeTempLowerC = -40;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        LEDFlashingAvailable = ProtocolVersion >= 53;
                        break;
                    // The same values as 45075.
                    case 45093:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 0;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = true;
                        RegulateHAvailable = true;
                        IsCompatible = true;
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 85;
                        MeasureRangeTempLowerC = -40;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        LEDFlashingAvailable = ProtocolVersion >= 53;
                        break;
                    // 150/-196, device-name setting on and protocol-based markers; this case
                    // doesn't assign LEDFlashingAvailable.
                    case 45094:
                        DeviceWorkMode = 2;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 32000;
                        AllowCycleAvailable = true;
                        RepeatedlyStartAvaiable = true;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(2);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true;
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 150;
                        MeasureRangeTempLowerC = -196;
                        UnsedUpperSensor1 = unusedUpper1;
                        UnsedLowerSensor1 = unusedLower1;
                        UnsedUpperSensor2 = unusedUpper2;
                        UnsedLowerSensor2 = unusedLower2;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = true;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        break;
                    // The two codes share one profile: mode 1, 16000 points, alarm modes 0 and 1,
                    // shadow data, fixed ±400 markers and the 12-hour cap. MarkFuncAvailable is
                    // forced to false here, replacing the protocol-based value set before the
                    // switch.
                    case 12289:
                    case 12290:
                        DeviceWorkMode = 1;
                        base.SensorNumberValue = 1;
                        DevicerCapacityMax = 16000;
                        AllowCycleAvailable = false;
                        RepeatedlyStartAvaiable = false;
                        PauseAllowAvailable = false;
                        PasswordAllowAvailable = true;
                        CsvAllowAvilable = false;
                        DispalyTimeAvailable = false;
                        alarmCollection.Add(0);
                        alarmCollection.Add(1);
                        AlarmModeTempCollection = alarmCollection;
                        Sensor2AlarmAviable = false;
                        RegulateHAvailable = false;
                        IsCompatible = true; //USB兼容
                        shadowAvailable = true;
                        SensorSetAvailable = false;
                        PdfLanguageAvailable = true;
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                        UnsedUpperSensor1 = 400;
                        UnsedLowerSensor1 = -400;
                        UnsedUpperSensor2 = 400;
                        UnsedLowerSensor2 = -400;
                        IlluminationAviable = false;
                        DeviceNameSetAvailable = false;
                        KeyToneAllowAvailable = false;
                        AlarmToneAllowAvailable = false;
                        AlarmToneInervalAvailable = false;
                        IntervalShortenedAvailable = false;
                        DispalyTimeAvailable = false;
                        LightAvailable = false;
                        DelayTimeMaxValue = LanroVel.Consts.Public.GetSecondsByHourDesc("12");
                        MarkFuncAvailable = false;
                        break;
                    // An unrecognised code is stored but gets no profile; ModelDesc returns
                    // "Unknown" when ProductIds lacks the code.
                    default:
                        break;
                }
                // Runs after the switch and keeps the IsCompatible value every case assigned;
                // model 12289 is compatible too.
                this.IsCompatible |= IsWeldaniaPro();
            }
        }
        #endregion

        //各种情况的温度和湿度统计时间
        public override string[] TotalTimeUpTempDesc
        {
            get
            {
                // Formats each duration into the base class's array in place and returns that same
                // array. Strings a caller received earlier change on the next read. The loop
                // length follows TotalTimeUpTempValue, so the base array must be at least as long.
                for (int i = 0; i < TotalTimeUpTempValue.Length; i++)
                {
                    base.TotalTimeUpTempDesc[i] = LanroVel.Consts.Public.TimeToString(TotalTimeUpTempValue[i], false);
                }
                return base.TotalTimeUpTempDesc;
            }
        }
        public override string[] TotalTimeDownTempDesc
        {
            get
            {
                // Same in-place formatting as the upper temperature durations, driven by
                // TotalTimeDownTempValue.
                for (int i = 0; i < TotalTimeDownTempValue.Length; i++)
                {
                    base.TotalTimeDownTempDesc[i] = LanroVel.Consts.Public.TimeToString(TotalTimeDownTempValue[i], false);
                }
                return base.TotalTimeDownTempDesc;
            }
        }
        public override string[] TotalTimeUpHumiDesc
        {
            get
            {
                for (int i = 0; i < TotalTimeUpHumiValue.Length; i++)
                {
                    // GSP-8 1.4版本的数据报错，根据产品人员建议，首先判断是否报警，如果报警，则显示TotalTimeUpHumiValue[i]为报警时长，否则显示0
                    if (ModelValue == 53256 && FirmwareVersionValue <= 13)
                    {
                        // Example: on model 53256 with firmware 13, a level whose status is 0
                        // shows a zero duration even if TotalTimeUpHumiValue holds 600.
                        if (AlarmStatusUpHumiValue[i] == 0)
                        {
                            base.TotalTimeUpHumiDesc[i] = LanroVel.Consts.Public.TimeToString(0, false);
                        }
                        else
                        {
                            base.TotalTimeUpHumiDesc[i] = LanroVel.Consts.Public.TimeToString(TotalTimeUpHumiValue[i], false);
                        }
                    }
                    else
                    {
                        base.TotalTimeUpHumiDesc[i] = LanroVel.Consts.Public.TimeToString(TotalTimeUpHumiValue[i], false);
                    }
                }
                return base.TotalTimeUpHumiDesc;
            }
        }
        public override string[] TotalTimeDownHumiDesc
        {
            get
            {
                for (int i = 0; i < TotalTimeDownHumiValue.Length; i++)
                {
                    // The same rule for firmware 13 and below, here keyed on
                    // AlarmStatusDownHumiValue.
                    if (ModelValue == 53256 && FirmwareVersionValue <= 13)
                    {
                        if (AlarmStatusDownHumiValue[i] == 0)
                        {
                            base.TotalTimeDownHumiDesc[i] = LanroVel.Consts.Public.TimeToString(0, false);
                        }
                        else
                        {
                            base.TotalTimeDownHumiDesc[i] = LanroVel.Consts.Public.TimeToString(TotalTimeDownHumiValue[i], false);
                        }
                    }
                    else
                    {
                        base.TotalTimeDownHumiDesc[i] = LanroVel.Consts.Public.TimeToString(TotalTimeDownHumiValue[i], false);
                    }
                }
                return base.TotalTimeDownHumiDesc;
            }
        }
        /// <summary>
        /// 设备固件版本号描述
        /// </summary>
        public override string FirmwareVersionDesc
        {
            get
            {
                // Divides by 10.0 before formatting with Default.OneDecimalPoint, so a stored 23
                // becomes 2.3 and the result starts with "V".
                return "V" + (FirmwareVersionValue / 10.0).ToString(Default.OneDecimalPoint);
            }
        }

        public override string SerialNum
        {
            get
            {
                // Passes straight through to the base. SetSerialNum writes through this property
                // only after its checks pass.
                return base.SerialNum;
            }
            set
            {
                base.SerialNum = value;
            }
        }

        /// <summary>
        /// Checks serial against the pattern for base.ModelValue and stores it only when every
        /// check passes; an unrecognised model returns false without storing. Almost every pattern
        /// is 12 characters with a two- or three-character prefix, and most then call checkSerial.
        /// A null serial throws NullReferenceException in every case except 55, which stores it,
        /// and default, which rejects it.
        /// </summary>
        public override bool SetSerialNum(string serial)
        {
            int number = 0;
            // Upper bound for the numeric suffix; the case for 267 lowers it to 9999.
            int maxValue = 99999;
            int j = 0;
            switch (base.ModelValue)
            {
                // TemMini: "TMM" then digits. The loop covers indices 3-9 and the parse covers
                // 7-11, so a letter at 10 or 11 makes TryParse fail, leaves number at 0 and fails
                // the range test. For example, "TMM200100042" → "00042" → 42 → accepted, while
                // "TMM200100000" → 0 → rejected.
                case 21: //TemMini
                    if (serial.Length != 12)
                        return false;
                    if (serial.Substring(0, 3) != "TMM")
                        return false;
                    // 校验序列号是否存在非数字字符
                    for (int i = 3; i <= serial.Length - 3; i++)
                    {
                        if (!int.TryParse(serial.Substring(i, 1), out number))
                        {
                            return false;
                        }
                    }
                    int.TryParse(serial.Substring(7, serial.Length - 7), out number);
                    if (number < 1 || number > maxValue)
                    {
                        return false;
                    }
                    break;
                // e2: characters 2 through 10 must be digits, and the last five must parse to
                // 1-9999, a tighter bound than the 99999 used elsewhere; a suffix of "12345" is
                // rejected.
                case 267://e2（Tem150）
                    if (serial.Length != 12)
                        return false;
                    if (serial.Substring(0, 3) == "S1")
                        return false;
                    // 校验序列号是否存在非数字字符
                    for (int i = 2; i <= serial.Length - 2; i++)
                    {
                        if (!int.TryParse(serial.Substring(i, 1), out number))
                        {
                            return false;
                        }
                    }
                    int.TryParse(serial.Substring(7, serial.Length - 7), out number);
                    maxValue = 9999;
                    if (number < 1 || number > maxValue)
                    {
                        return false;
                    }
                    break;
                // Tem32S: "EL" followed by ten digits at indices 2-11. No range test is applied to
                // the digits.
                case 51: //Tem32S
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 2) != "EL")
                    {
                        return false;
                    }
                    // 校验序列号是否存在非数字字符
                    for (int i = 2; i <= 11; i++)
                    {
                        if (!int.TryParse(serial.Substring(i, 1), out j))
                        {
                            return false;
                        }
                    }
                    break;
                // Tem32Sed: the same "EL" plus ten digits as Tem32S, so one serial fits both
                // models.
                case 307: //Tem32Sed
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 2) != "EL")
                    {
                        return false;
                    }
                    // 校验序列号是否存在非数字字符
                    for (int i = 2; i <= 11; i++)
                    {
                        if (!int.TryParse(serial.Substring(i, 1), out j))
                        {
                            return false;
                        }
                    }
                    break;
                // Hum02S: "M03" followed by nine digits at indices 3-11.
                case 8243: //Hum02S
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 3) != "M03")
                    {
                        return false;
                    }
                    // 校验序列号是否存在非数字字符
                    for (int i = 3; i <= 11; i++)
                    {
                        if (!int.TryParse(serial.Substring(i, 1), out j))
                        {
                            return false;
                        }
                    }
                    break;
                // Hum02Sed: "M04" followed by nine digits.
                case 8499: //Hum02Sed
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 3) != "M04")
                    {
                        return false;
                    }
                    // 校验序列号是否存在非数字字符
                    for (int i = 3; i <= 11; i++)
                    {
                        if (!int.TryParse(serial.Substring(i, 1), out j))
                        {
                            return false;
                        }
                    }
                    break;
                // Rro31e: stored with no check at all, including an empty or null string.
                case 55: //Rro31e
                    break;
                // Tem20: "TM1", digits at 3-9, then a suffix from index 7 in 1-99999. The local
                // value receives the per-character parses, so serialNo is set only by the suffix
                // parse.
                case 4116: //Tem20
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 3) == "TM1")
                    {
                        // 校验序列号是否存在非数字字符
                        int value = 0;
                        for (int i = 3; i <= serial.Length - 3; i++)
                        {
                            if (!int.TryParse(serial.Substring(i, 1), out value))
                            {
                                return false;
                            }

                        }
                        int serialNo = 0;
                        int.TryParse(serial.Substring(7, serial.Length - 7), out serialNo);

                        maxValue = 99999;
                        if (serialNo < 1 || serialNo > maxValue)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // Tem20H: "HM1" with the same digit and suffix rules as Tem20.
                case 4372: //Tem20H
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 3) == "HM1")
                    {
                        // 校验序列号是否存在非数字字符
                        int value = 0;
                        for (int i = 3; i <= serial.Length - 3; i++)
                        {
                            if (!int.TryParse(serial.Substring(i, 1), out value))
                            {
                                return false;
                            }
                        }
                        int.TryParse(serial.Substring(7, serial.Length - 7), out number);
                        maxValue = 99999;
                        if (number < 1 || number > maxValue)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // RTL-600: an "EFL" prefix and a suffix in 1-99999; characters 3-6 aren't
                // examined.
                case 17: //RTL-600
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 3) == "EFL")
                    {
                        int.TryParse(serial.Substring(7, serial.Length - 7), out number);
                        maxValue = 99999;
                        if (number < 1 || number > maxValue)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // RTL-900: the same rule with "EFM".
                case 4113://RTL-900
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 3) == "EFM")
                    {
                        int.TryParse(serial.Substring(7, serial.Length - 7), out number);
                        maxValue = 99999;
                        if (number < 1 || number > maxValue)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // RCW-800-T: the same rule with "EF1".
                case 18://RCW-800-T
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 3) == "EF1")
                    {
                        int.TryParse(serial.Substring(7, serial.Length - 7), out number);
                        maxValue = 99999;
                        if (number < 1 || number > maxValue)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // RMT-910: the same rule with "EF2".
                case 19://RMT-910
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 3) == "EF2")
                    {
                        int.TryParse(serial.Substring(7, serial.Length - 7), out number);
                        maxValue = 99999;
                        if (number < 1 || number > maxValue)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;

                // TM -500: only two characters form the prefix, so any 12-character serial
                // starting "TM" that passes checkSerial is accepted, including ones beginning
                // "TM1" or "TMM".
                case 4101: //TM -500
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 2) == "TM")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // TEM 5PLUS: "EFI" then checkSerial. For example, "EFI001300250" has '1' at index
                // 5 and suffix "00250", which gives 250 → accepted.
                case 12293://TEM 5PLUS
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "EFI")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // TEM 5 PLUS: "EF3" then checkSerial.
                case 12294://TEM 5 PLUS
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "EF3")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // TEM 10X: "EMX" then checkSerial.
                case 13318://TEM 10X
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "EMX")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // RC-5 PLUS(S): "EM2" then checkSerial. Model 17160 accepts the same prefix.
                case 16392://RC-5 PLUS(S)
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "EM2")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // RC-12: "EF4" then checkSerial.
                case 12296: //RC-12 
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "EF4")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // "EM2", the same prefix as 16392, then checkSerial.
                case 17160://RC-12 PLUS/TemLog15
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "EM2")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;

                // RC-5L: "EM6" then checkSerial.
                case 16648://RC-5L
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "EM6")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // RC-5P(S): "EMW" then checkSerial.
                case 18184://RC-5P(S)
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "EMW")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // RC-5S: "EM5" then checkSerial.
                case 16904://RC-5S
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "EM5")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;

                // RC-4: "EML" then checkSerial.
                case 1://RC-4
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "EML")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // RC-4S: "EMN" then checkSerial.
                case 257://RC-4S
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "EMN")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // RC-4HC: "EMM" then checkSerial.
                case 513://RC-4HC
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "EMM")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // RC-4 PLUS: "EMO" then checkSerial.
                case 17416://RC-4 PLUS
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "EMO")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // RC-4PS: "EMQ" then checkSerial.
                case 17672://RC-4PS
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "EMQ")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // "CM1" then checkSerial; the TemLog/TLog codes from here on use prefixes
                // beginning "CM".
                case 45216://TemLog100
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "CM1")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // "CM3" then checkSerial.
                case 45984://TemLog100 LCD
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "CM3")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }

                    break;
                // "CMK" then checkSerial.
                case 47008://TemLog100 LCD Internal
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "CMK")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }

                    break;
                // "CM2" then checkSerial.
                case 45472://TemLog110
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "CM2")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // "CM4" then checkSerial.
                case 46240://TemLog110 LCD
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "CM4")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // GSP-8: "CMA" then checkSerial.
                case 53256://GSP-8
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "CMA")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // "EF8" then checkSerial.
                case 13064://EL-USB-RT-TEST
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "EF8")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // "CM5" then checkSerial.
                case 46496://TLog200
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "CM5")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // "CM6" then checkSerial.
                case 49313://TLog200 HT
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "CM6")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // "CM7" then checkSerial.
                case 49569://TLog200 HTsd
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "CM7")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // "CM8" then checkSerial.
                case 50081://TLog200 ULT
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "CM8")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // "CM9" then checkSerial.
                case 50337://TLog200 ULTsd
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "CM9")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // "CMB" then checkSerial.
                case 46752://TLog200T
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "CMB")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // RC-5T: "EMR" then checkSerial.
                case 17928://RC-5T
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "EMR")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // "CME" then checkSerial.
                case 50593://TLog200T HT
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "CME")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // "CMD" then checkSerial.
                case 50849://TLog200T HTsd
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "CMD")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // "EF5" then checkSerial.
                case 64:
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "EF5")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // "EF7" then checkSerial.
                case 65:
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "EF7")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // "CMH" then checkSerial.
                case 66:
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "CMH")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // "CMI" then checkSerial.
                case 67:
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "CMI")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // "EFE" then checkSerial.
                case 80:
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "EFE")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // "CML" then checkSerial; 45073-45075 continue with "CMM", "CMN" and "CMO".
                case 45072:
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "CML")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // "CMM" then checkSerial.
                case 45073:
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "CMM")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // "CMN" then checkSerial.
                case 45074:
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "CMN")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // "CMO" then checkSerial.
                case 45075:
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "CMO")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // The 45090-45094 codes use "EB1" to "EB5", each followed by checkSerial.
                case 45090:
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "EB1")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // "EB2" then checkSerial.
                case 45091:
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "EB2")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // "EB3" then checkSerial.
                case 45092:
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "EB3")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // "EB4" then checkSerial.
                case 45093:
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "EB4")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // "EB5" then checkSerial.
                case 45094:
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "EB5")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // Both codes accept the same "EFR" prefix followed by checkSerial.
                case 12289:
                case 12290:
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) == "EFR")
                    {
                        if (!checkSerial(serial))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                // A model code without a serial rule, including any unknown code, rejects every
                // serial and leaves SerialNum unchanged.
                default:
                    return false;
            }
            // Reached only through a break, so the serial is stored only after its model's checks
            // have passed.
            SerialNum = serial;
            return true;
        }
        /// <summary>
        /// 校验序列号：第6位须为1-9或A-C，后5位序号为00001到99999
        /// </summary>
        /// <param name="serial"></param>
        /// <returns></returns>
        private bool checkSerial(string serial)
        {
            // Encoding.Default turns the sixth character into bytes and only the first byte is
            // tested, so for ASCII input '0' (48) is rejected.
            Byte[] sixthChar = System.Text.Encoding.Default.GetBytes(serial.Substring(5, 1));
            var code = sixthChar[0];
            int maxValue = 99999;
            if (!(code >= 49 && code <= 57 || code >= 65 && code <= 67))
            {
                return false;
            }
            else
            {
                int serialNo = 0;
                // The suffix from index 7 is read after Trim; a non-numeric suffix leaves serialNo
                // at 0 and fails. For example, "CM1002A00017" has '2' at index 5 and suffix
                // "00017", which gives 17 → accepted.
                int.TryParse(serial.Trim().Substring(7, serial.Length - 7), out serialNo);
                if (serialNo < 1 || serialNo > maxValue)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 延时最大时间
        /// </summary>
        public string DelayTimeMaxValueDSC
        {
            get
            {
                string hour = "0";
                string min = "0";

                // Counts 360 units per hour and 6 per minute of the remainder, joined with "."
                // rather than ":". For example, 4320 → "12.0" and 4500 → 12 and 180/6 = 30 →
                // "12.30".
                hour = (DelayTimeMaxValue / 360).ToString();
                min = (DelayTimeMaxValue % 360 / 6).ToString();

                return hour + "." + min;
            }
        }
        /// <summary>
        /// 温度单位
        /// </summary>
        #region
        public override int SensorTempUnitVAL
        {
            get
            {
                return base.SensorTempUnitVAL;
            }
            set
            {
                // Sets the shared Consts.Public.Sensor1Unit, which AlarmLegitimacyTemp's messages
                // append, before storing the value. Only 1 selects °F. ModifyParameterRang has to
                // run after the base assignment because it branches on base.SensorTempUnitVAL.
                LanroVel.Consts.Public.Sensor1Unit = value == 1 ? ("°F") : ("°C");
                base.SensorTempUnitVAL = value; ModifyParameterRang();
            }
        }
        public override string Sensor1TempUnitDesc
        {
            // Reads the same base value, so any value other than 1 shows °C.
            get => base.SensorTempUnitVAL == 1 ? "°F" : "°C";
        }
        #endregion
        /// <summary>
        /// 时区
        /// </summary>
        #region
        public override List<string> TimeZoneCollection
        {
            get
            {
                List<string> list = new List<string>();
                // The list order matches dictTimeZone, so a position in either list is the same
                // index UTCToLocalTime and LocalTimeToUTC take. The 24-entry variant is the first
                // 24 entries of the full list.
                if (timeZoneNumber == 24)
                {
                    list.Add("UTC +00:00");
                    list.Add("UTC +01:00");
                    list.Add("UTC +02:00");
                    list.Add("UTC +03:00");
                    list.Add("UTC +04:00");
                    list.Add("UTC +05:00");
                    list.Add("UTC +06:00");
                    list.Add("UTC +07:00");
                    list.Add("UTC +08:00");
                    list.Add("UTC +09:00");
                    list.Add("UTC +10:00");
                    list.Add("UTC +11:00");
                    list.Add("UTC +12:00");
                    list.Add("UTC -11:00");
                    list.Add("UTC -10:00");
                    list.Add("UTC -09:00");
                    list.Add("UTC -08:00");
                    list.Add("UTC -07:00");
                    list.Add("UTC -06:00");
                    list.Add("UTC -05:00");
                    list.Add("UTC -04:00");
                    list.Add("UTC -03:00");
                    list.Add("UTC -02:00");
                    list.Add("UTC -01:00");
                }
                else
                {
                    list.Add("UTC +00:00");
                    list.Add("UTC +01:00");
                    list.Add("UTC +02:00");
                    list.Add("UTC +03:00");
                    list.Add("UTC +04:00");
                    list.Add("UTC +05:00");
                    list.Add("UTC +06:00");
                    list.Add("UTC +07:00");
                    list.Add("UTC +08:00");
                    list.Add("UTC +09:00");
                    list.Add("UTC +10:00");
                    list.Add("UTC +11:00");
                    list.Add("UTC +12:00");
                    list.Add("UTC -11:00");
                    list.Add("UTC -10:00");
                    list.Add("UTC -09:00");
                    list.Add("UTC -08:00");
                    list.Add("UTC -07:00");
                    list.Add("UTC -06:00");
                    list.Add("UTC -05:00");
                    list.Add("UTC -04:00");
                    list.Add("UTC -03:00");
                    list.Add("UTC -02:00");
                    list.Add("UTC -01:00");
                    list.Add("UTC +12:45");
                    list.Add("UTC +11:30");
                    list.Add("UTC +10:30");
                    list.Add("UTC +09:30");
                    list.Add("UTC +08:45");
                    list.Add("UTC +08:30");
                    list.Add("UTC +06:30");
                    list.Add("UTC +05:45");
                    list.Add("UTC +05:30");
                    list.Add("UTC +04:30");
                    list.Add("UTC +03:30");
                    list.Add("UTC -03:30");
                    list.Add("UTC -04:30");
                    list.Add("UTC -09:30");
                }
                return list;
            }
        }
        #endregion
        /// <summary>
        /// 启动模式
        /// </summary>
        #region
        public override string StartModelDesc
        {
            get
            {

                // Any value other than 0 and 1, not only 2, shows 定时启动.
                if (StartModelValue == 0)
                {
                    return T._("立即启动");
                }
                else if (StartModelValue == 1)
                {
                    return T._("按键启动");
                }
                else
                {
                    return T._("定时启动");
                }
            }
        }
        public override List<string> StartModelCollection
        {
            get
            {
                // Entry order matches StartModelValue 0, 1 and 2.
                List<string> list = new List<string>();
                list.Add(T._("立即启动"));
                list.Add(T._("按键启动"));
                list.Add(T._("定时启动"));
                return list;
            }
        }
        #endregion
        /// <summary>
        /// 记满停止循环
        /// </summary>
        #region
        public override string AllowCycleDesc
        {
            get
            {
                // 0 shows 禁止 and any nonzero value shows 允许.
                return AllowCycleValue == 0 ? T._("禁止") : T._("允许");
            }
        }
        public override List<string> AllowCycleCollection
        {
            get
            {
                List<string> list = new List<string>();
                list.Add(T._("禁止"));
                list.Add(T._("允许"));
                return list;
            }
        }
        public override void SetAllowCycle(string cycle)
        {
            // Only an exact match of the 允许 string gives 1; anything else, including an empty
            // string, gives 0.
            AllowCycleValue = cycle == T._("允许") ? 1 : 0;
        }
        #endregion
        /// <summary>
        /// 报警状态
        /// </summary>
        #region
        public override string[] AlarmStatusUpTempDesc
        {
            get
            {
                // Only the value 1 counts as an alarm; 0 and any other code show 正常. The results
                // are written into the base array, which is then returned.
                for (int i = 0; i < AlarmStatusUpTempValue.Length; i++)
                {
                    if (AlarmStatusUpTempValue[i] == 1)
                        base.AlarmStatusUpTempDesc[i] = T._("报警");
                    else
                        base.AlarmStatusUpTempDesc[i] = T._("正常");
                }
                return base.AlarmStatusUpTempDesc;
            }
        }
        public override string[] AlarmStatusDownTempDesc
        {
            get
            {
                // The same mapping for lower temperature limits.
                for (int i = 0; i < AlarmStatusDownTempValue.Length; i++)
                {
                    if (AlarmStatusDownTempValue[i] == 1)
                        base.AlarmStatusDownTempDesc[i] = T._("报警");
                    else
                        base.AlarmStatusDownTempDesc[i] = T._("正常");
                }
                return base.AlarmStatusDownTempDesc;
            }
        }
        public override string[] AlarmStatusUpHumiDesc
        {
            get
            {
                // The same mapping for upper humidity limits.
                for (int i = 0; i < AlarmStatusUpHumiValue.Length; i++)
                {
                    if (AlarmStatusUpHumiValue[i] == 1)
                        base.AlarmStatusUpHumiDesc[i] = T._("报警");
                    else
                        base.AlarmStatusUpHumiDesc[i] = T._("正常");
                }
                return base.AlarmStatusUpHumiDesc;
            }
        }
        public override string[] AlarmStatusDownHumiDesc
        {
            get
            {
                // The same mapping for lower humidity limits.
                for (int i = 0; i < AlarmStatusDownHumiValue.Length; i++)
                {
                    if (AlarmStatusDownHumiValue[i] == 1)
                        base.AlarmStatusDownHumiDesc[i] = T._("报警");
                    else
                        base.AlarmStatusDownHumiDesc[i] = T._("正常");
                }
                return base.AlarmStatusDownHumiDesc;
            }
        }
        #endregion
        /// <summary>
        /// 总报警时长
        /// </summary>
        #region
        public override string ReasonableTimeTempDSC
        {
            get
            {
                // A zero duration shows Default.NotApplicable rather than a formatted zero. The
                // string is stored in the base property and returned from there.
                if (ReasonableTimeTempValue == 0)
                    base.ReasonableTimeTempDSC = LanroVel.Consts.Default.NotApplicable;
                else
                    base.ReasonableTimeTempDSC = LanroVel.Consts.Public.TimeToString(ReasonableTimeTempValue, false);
                return base.ReasonableTimeTempDSC;
            }
        }
        public override string ReasonableTimeHumiDSC
        {
            get
            {
                // The same zero-to-NotApplicable rule for humidity.
                if (ReasonableTimeHumiValue == 0)
                    base.ReasonableTimeHumiDSC = LanroVel.Consts.Default.NotApplicable;
                else
                    base.ReasonableTimeHumiDSC = LanroVel.Consts.Public.TimeToString(ReasonableTimeHumiValue, false);
                return base.ReasonableTimeHumiDSC;
            }
        }
        #endregion
        /// <summary>
        /// 记录间隔时间
        /// </summary>
        #region
        public override int IntervalValue
        {
            get
            {
                // Clamps on read: a stored interval below 10 is rewritten to 10 in the base, so
                // the first read after storing 0 both returns 10 and changes the stored value.
                // CalculateParameters and expectStopTime read through this getter.
                if (base.IntervalValue < 10)
                {
                    base.IntervalValue = 10;
                }
                return base.IntervalValue;
            }
            set
            {
                base.IntervalValue = value;
            }
        }
        public override string IntervalDesc
        {
            get
            {
                // Reads base.IntervalValue directly, bypassing the 10 floor, and doesn't zero-pad:
                // 3725 → 1 hour, 125 → 2 minutes, 5 seconds → "1:2:5".
                string hour = (base.IntervalValue / 3600).ToString();
                string min = (base.IntervalValue % 3600 / 60).ToString();
                string sec = (base.IntervalValue % 3600 % 60).ToString();
                return hour + ":" + min + ":" + sec;
            }
        }
        #endregion
        /// <summary>
        /// 设备容量
        /// </summary>
        #region
        public override int DevicerCapacityMax
        {
            get
            {
                return base.DevicerCapacityMax;
            }
            set
            {
                base.DevicerCapacityMax = value;
            }
        }
        #endregion
        /// <summary>
        /// 循环启动
        /// </summary>
        #region
        public override string RepeatedlyStartDesc
        {
            get
            {
                // 0 shows 禁止 and any other value shows 允许.
                return RepeatedlyStartValue == 0 ? T._("禁止") : T._("允许");
            }
        }
        /// <summary>
        /// 照明
        /// </summary>
        #region
        public override string IlluminationDesc
        {
            get
            {
                // 0 shows 禁止 and any other value shows 允许; only RC-4, RC-4S and RC-4HC have
                // IlluminationAviable set.
                return IlluminationValue == 0 ? T._("禁止") : T._("允许");
            }
        }
        public override void SetIllumination(string Desc)
        {
            // Only the 允许 string stores 1.
            IlluminationValue = Desc == T._("允许") ? 1 : 0;
        }
        #endregion
        public override List<string> RepeatedlyStartCollection
        {
            get
            {
                // Position matches the value: 0 is 禁止 and 1 is 允许, as SetRepeatedlyStart maps
                // back.
                List<string> list = new List<string>();
                list.Add(T._("禁止"));
                list.Add(T._("允许"));
                return list;
            }
        }
        /// <summary>
        /// The per-model flag the ModelValue setter assigns. It is a separate member from
        /// RepeatedlyStartAvailable, which the constructor sets.
        /// </summary>
        public bool RepeatedlyStartAvaiable { get; set; }
        #endregion
        /// <summary>
        /// 延迟启动暂停
        /// </summary>
        #region
        public override string PauseAllowDesc
        {
            get
            {
                // 0 shows 禁止 and any other value shows 允许.
                return PauseAllowValue == 0 ? T._("禁止") : T._("允许");
            }
        }
        /// <summary>
        /// The constructor sets it true, then the ModelValue setter sets it per model; it ends true
        /// only for model 21.
        /// </summary>
        public bool PauseAllowAvailable { get; set; }
        public override List<string> PauseAllowCollection
        {
            get
            {
                // Position matches PauseAllowValue: 0 is 禁止 and 1 is 允许.
                List<string> list = new List<string>();
                list.Add(T._("禁止"));
                list.Add(T._("允许"));
                return list;
            }
        }
        #endregion
        /// <summary>
        /// 权限控制
        /// </summary>
        #region
        /// <summary>
        /// 密码权限是否允许
        /// </summary>
        public override string PasswordAllowDesc
        {
            get
            {
                // 0 shows 禁止 and any other value shows 允许; the ModelValue setter sets
                // PasswordAllowAvailable false only for model 53256.
                return PasswordAllowValue == 0 ? T._("禁止") : T._("允许");
            }
        }
        /// <summary>
        /// Csv权限是否允许
        /// </summary>
        public override string CsvAllowDesc
        {
            get
            {
                // 0 shows 禁止 and any other value shows 允许; only model 267 has CsvAllowAvilable set
                // true.
                return CsvAllowValue == 0 ? T._("禁止") : T._("允许");
            }
        }
        #endregion
        /// <summary>
        /// 湿度上限数组
        /// </summary>
        #region
        public override float[] UpperLimitHumiValue
        {
            get
            {
                // When the model has no second-sensor alarm and this isn't a template, the getter
                // returns a new three-element array filled with the unused marker instead of the
                // stored limits. Writing into that array changes nothing stored, and
                // UpperLimitHumiDSC then shows NotApplicable for all three levels. Template makes
                // the stored limits visible whatever the model.
                if (!Sensor2AlarmAviable && !Template)
                {
                    return new float[3] { UnsedUpperSensor2, UnsedUpperSensor2, UnsedUpperSensor2 };
                }
                return base.UpperLimitHumiValue;
            }
        }
        #endregion
        /// <summary>
        /// 湿度下限数组
        /// </summary>
        #region
        public override float[] LowerLimitHumiValue
        {
            get
            {
                // Same rule as the upper humidity limits, filled with UnsedLowerSensor2.
                if (!Sensor2AlarmAviable && !Template)
                {
                    return new float[] { UnsedLowerSensor2, UnsedLowerSensor2, UnsedLowerSensor2 };
                }
                return base.LowerLimitHumiValue;
            }
        }
        #endregion
        /// <summary>
        /// CSV权限控制是否允许
        /// </summary>
        public bool CsvAllowAvilable { get; set; }
        /// <summary>
        /// Password权限控制是否允许
        /// </summary>
        public bool PasswordAllowAvailable { get; set; }
        /// <summary>
        /// 传感器设置
        /// </summary>
        #region
        public override string SensorTypeTempDesc
        {
            get
            {
                // 1 shows 外置, 2 shows 外置凝胶瓶, and any other value shows 内置.
                if (SensorTypeValue == 1)
                {
                    return T._("外置");
                }
                else if (SensorTypeValue == 2)
                {
                    return T._("外置凝胶瓶");
                }
                else
                {
                    return T._("内置");
                }
            }
        }
        public override List<string> SensorTypeTempCollection
        {
            get
            {
                // Positions match SensorTypeValue 0, 1 and 2. The third entry is listed only for
                // model 53256.
                List<string> list = new List<string>();
                list.Add(T._("内置"));
                list.Add(T._("外置"));
                if (ModelValue == 53256)// GSP-8多支持凝胶瓶
                {
                    list.Add(T._("外置凝胶瓶"));
                }
                return list;
            }
        }
        #endregion
        /// <summary>
        /// 报警模式
        /// </summary>
        #region
        public override int AlarmModeTempValue
        {
            get
            {
                return base.AlarmModeTempValue;
            }
            set
            {
                base.AlarmModeTempValue = value;
            }
        }
        public override string[] UpperLimitTempDSC
        {
            get
            {
                // Always returns three strings. A limit equal to either temperature marker shows
                // NotApplicable; any other limit is formatted with Default.OneDecimalPoint. The
                // markers are ±300 or ±400 depending on the model and protocol.
                string[] tempDSC = new string[3];
                for (int i = 0; i < base.UpperLimitTempValue.Length; i++)
                {
                    // Testing both markers lets a level left at either sentinel, upper or lower,
                    // count as unused.
                    if (base.UpperLimitTempValue[i] == UnsedUpperSensor1 || base.UpperLimitTempValue[i] == UnsedLowerSensor1)
                    {
                        tempDSC[i] = Default.NotApplicable;
                    }
                    else
                    {
                        tempDSC[i] = base.UpperLimitTempValue[i].ToString(Default.OneDecimalPoint);
                    }
                }
                return tempDSC;
            }
        }
        public override string[] LowerLimitTempDSC
        {
            get
            {
                // The same two-marker test for the lower temperature limits.
                string[] tempDSC = new string[3];
                for (int i = 0; i < base.LowerLimitTempValue.Length; i++)
                {
                    if (base.LowerLimitTempValue[i] == UnsedUpperSensor1 || base.LowerLimitTempValue[i] == UnsedLowerSensor1)
                    {
                        tempDSC[i] = Default.NotApplicable;
                    }
                    else
                    {
                        tempDSC[i] = base.LowerLimitTempValue[i].ToString(Default.OneDecimalPoint);
                    }
                }
                return tempDSC;
            }
        }
        public override string[] UpperLimitHumiDSC
        {
            get
            {
                // Reads through the overridden UpperLimitHumiValue, so when the second-sensor
                // alarm is off and this isn't a template, every level equals UnsedUpperSensor2 and
                // shows NotApplicable.
                string[] humiDSC = new string[3];
                for (int i = 0; i < UpperLimitHumiValue.Length; i++)
                {
                    if (UpperLimitHumiValue[i] == UnsedUpperSensor2)
                    {
                        humiDSC[i] = Default.NotApplicable;
                    }
                    else
                    {
                        humiDSC[i] = UpperLimitHumiValue[i].ToString(Default.OneDecimalPoint);
                    }
                }
                return humiDSC;
            }
        }
        public override string[] LowerLimitHumiDSC
        {
            get
            {
                // Reads through the overridden LowerLimitHumiValue, so without a second-sensor
                // alarm every level holds the lower marker and shows NotApplicable.
                string[] humiDSC = new string[3];
                for (int i = 0; i < LowerLimitHumiValue.Length; i++)
                {
                    if (LowerLimitHumiValue[i] == UnsedUpperSensor2 || LowerLimitHumiValue[i] == UnsedLowerSensor2)
                    {
                        humiDSC[i] = Default.NotApplicable;
                    }
                    else
                    {
                        humiDSC[i] = LowerLimitHumiValue[i].ToString(Default.OneDecimalPoint);
                    }
                }
                return humiDSC;
            }
        }
        public override string AlarmModeTempDesc
        {
            get
            {
                // Any value above 1 reads as 多重报警.
                if (base.AlarmModeTempValue == 0)
                {
                    return T._("无报警");
                }
                else if (base.AlarmModeTempValue == 1)
                {
                    return T._("单一报警");
                }
                else
                {
                    return T._("多重报警");
                }
            }
        }
        public override List<int> AlarmModeTempCollection
        {
            get { return base.AlarmModeTempCollection; }
            set { base.AlarmModeTempCollection = value; }
        }
        #endregion
        /// <summary>
        /// 报警模式改变报警参数是否允许
        /// </summary>
        public override void SetAlarmParStatus()
        {
            // Mode 0 disables every limit field and both ideal-region flags.
            if (base.AlarmModeTempValue == 0)
            {
                for (int i = 0; i < 3; i++)
                {
                    AlarmUpperViableTemp[i] = false;
                    AlarmLowerViableTemp[i] = false;
                    AlarmUpperViableHumi[i] = false;
                    AlarmLowerViableHumi[i] = false;
                    IdealRegionViableTemp = false;
                    IdealRegionViableHumi = false;
                }
            }
            else if (base.AlarmModeTempValue == 1)
            {
                // Mode 1 enables only level 0 for temperature and humidity, then turns the
                // humidity level off again when the model has no second-sensor alarm.
                bool state = false;
                for (int i = 0; i < 3; i++)
                {
                    if (i == 0)
                        state = true;
                    else
                        state = false;
                    AlarmUpperViableTemp[i] = state;
                    AlarmLowerViableTemp[i] = state;
                    AlarmUpperViableHumi[i] = state;
                    AlarmLowerViableHumi[i] = state;
                }
                if (!base.Sensor2AlarmAviable)
                {
                    AlarmUpperViableHumi[0] = false;
                    AlarmLowerViableHumi[0] = false;
                }
                IdealRegionViableTemp = true;
                IdealRegionViableHumi = true;
            }
            else
            {
                // Mode 2, and any other value, enables a level when its stored limit isn't a
                // marker. Humidity levels also need Sensor2AlarmAviable, and they read the
                // overridden humidity getters.
                for (int i = 0; i < 3; i++)
                {
                    if (base.UpperLimitTempValue[i] == UnsedUpperSensor1 || base.UpperLimitTempValue[i] == UnsedLowerSensor1)
                    {
                        AlarmUpperViableTemp[i] = false;
                    }
                    else
                    {
                        AlarmUpperViableTemp[i] = true;
                    }
                    if (base.LowerLimitTempValue[i] == UnsedUpperSensor1 || base.LowerLimitTempValue[i] == UnsedLowerSensor1)
                    {
                        AlarmLowerViableTemp[i] = false;
                    }
                    else
                    {
                        AlarmLowerViableTemp[i] = true;
                    }
                    if (base.Sensor2AlarmAviable && UpperLimitHumiValue[i] != UnsedUpperSensor2 && UpperLimitHumiValue[i] != UnsedUpperSensor2)
                    {
                        AlarmUpperViableHumi[i] = true;
                    }
                    else
                    {
                        AlarmUpperViableHumi[i] = false;
                    }
                    if (base.Sensor2AlarmAviable && LowerLimitHumiValue[i] != UnsedLowerSensor2 && LowerLimitHumiValue[i] != UnsedLowerSensor2)
                    {
                        AlarmLowerViableHumi[i] = true;
                    }
                    else
                    {
                        AlarmLowerViableHumi[i] = false;
                    }
                }
                IdealRegionViableTemp = true;
                IdealRegionViableHumi = true;
            }
            // The base version runs last, after this class has set the per-level flags.
            base.SetAlarmParStatus();
        }
        public override bool[] AlarmUpperViableTemp
        {
            get
            {
                return base.AlarmUpperViableTemp;
            }
            set { base.AlarmUpperViableTemp = value; }
        }
        /// <summary>
        /// 报警类型
        /// </summary>
        #region
        public override string[] AlarmTypeUpperTempDesc
        {
            get
            {
                // Indices 0-2 are read directly, so AlarmTypeUpperTempValue needs at least three
                // entries. 0 shows 单一 and anything else shows 累积; every path replaces the initial
                // 累积 values.
                string[] typeDesc = new string[3] { T._("累积"), T._("累积"), T._("累积") };
                for (int i = 0; i <= 2; i++)
                {
                    typeDesc[i] = AlarmTypeUpperTempValue[i] == 0 ? T._("单一") : T._("累积");
                }
                return typeDesc;
            }
        }
        public override string[] AlarmTypeLowerTempDesc
        {
            get
            {
                // The same mapping for lower temperature limits.
                string[] typeDesc = new string[3] { T._("累积"), T._("累积"), T._("累积") };
                for (int i = 0; i <= 2; i++)
                {
                    typeDesc[i] = AlarmTypeLowerTempValue[i] == 0 ? T._("单一") : T._("累积");
                }
                return typeDesc;
            }
        }
        public override string[] AlarmTypeUpperHumiDesc
        {
            get
            {
                // The same mapping for upper humidity limits.
                string[] typeDesc = new string[3] { T._("累积"), T._("累积"), T._("累积") };
                for (int i = 0; i <= 2; i++)
                {
                    typeDesc[i] = AlarmTypeUpperHumiValue[i] == 0 ? T._("单一") : T._("累积");
                }
                return typeDesc;
            }
        }
        public override string[] AlarmTypeLowerHumiDesc
        {
            get
            {
                // The same mapping for lower humidity limits.
                string[] typeDesc = new string[3] { T._("累积"), T._("累积"), T._("累积") };
                for (int i = 0; i <= 2; i++)
                {
                    typeDesc[i] = AlarmTypeLowerHumiValue[i] == 0 ? T._("单一") : T._("累积");
                }
                return typeDesc;
            }
        }
        public override List<string> AlarmTypeDescCollection
        {
            get
            {
                // Order matches the type value, 0 single and 1 cumulative, which SetAlarmType maps
                // back.
                List<string> list = new List<string>();
                list.Add(T._("单一"));
                list.Add(T._("累积"));
                return list;
            }
        }
        #endregion
        /// <summary>
        /// 设备状态
        /// </summary>
        public override string DeviceStateDesc
        {
            get
            {
                // Codes 1-10 and 63 are named; any other code returns String.Empty. expectStopTime
                // and CalculateParameters branch on some of the same codes: 4, 5, 7 and 9.
                switch (DeviceStateValue)
                {
                    case 1: return T._("无校准证书或未配置");
                    case 2: return T._("无参数");
                    case 3: return T._("配置完成");
                    case 4: return T._("等待开启");
                    case 5: return T._("启动延时");
                    case 6: return T._("启动时间");
                    case 7: return T._("记录中");
                    case 8: return T._("暂停");
                    case 9: return T._("停止");
                    case 10: return T._("USB");
                    case 63: return T._("生产测试");
                }
                return String.Empty;
            }
        }
        public override bool DeviceStatusStopped
        {
            // True only for state 9.
            get => DeviceStateValue == 9 ? true : false;
        }
        public override int DeviceAlarmStatusValue
        {
            get
            {
                // Returns 1 if any level in any of the four alarm-status arrays is exactly 1,
                // otherwise 0. The result is stored to the base on each read.
                int alarm = 0;
                foreach (int status in AlarmStatusUpTempValue)
                {
                    if (status == 1) alarm = 1;
                }
                foreach (int status in AlarmStatusDownTempValue)
                {
                    if (status == 1) alarm = 1;
                }
                foreach (int status in AlarmStatusUpHumiValue)
                {
                    if (status == 1) alarm = 1;
                }
                foreach (int status in AlarmStatusDownHumiValue)
                {
                    if (status == 1) alarm = 1;
                }
                base.DeviceAlarmStatusValue = alarm;
                return base.DeviceAlarmStatusValue;
            }
        }
        /// <summary>
        /// 电池状态
        /// </summary>
        public override string BatteryDesc
        {
            get
            {
                // Codes above 4, and negative codes, fall to default and read as 满, the same as 4.
                switch (BatteryValue)
                {
                    case 0: return T._("故障");
                    case 1: return T._("报警");
                    case 2: return T._("空");
                    case 3: return T._("一半");
                    case 4: return T._("满");
                    default: return T._("满");
                }
            }
        }
        /// <summary>
        /// 储存模式
        /// </summary>
        #region
        public override string StroageModelDesc
        {
            get
            {
                // Only models 21 and 267 have a storage-mode description. 267 always shows 记满停止
                // whatever the value, and every other model returns "unknown".
                if (base.ModelValue == 21)
                {
                    return base.StroageModelValue == 0 ? T._("记满停止") : T._("循环存储");
                }
                else if (base.ModelValue == 267)
                {
                    return T._("记满停止");
                }
                return "unknown";
            }
        }
        public override List<string> StroageModelCollection
        {
            get
            {
                List<string> list = new List<string>();
                // 267 offers only stop-when-full. Every other model gets both entries, including
                // models whose StroageModelDesc is "unknown".
                if (base.ModelValue == 267)
                {
                    list.Add(T._("记满停止"));
                }
                else
                {
                    list.Add(T._("记满停止"));
                    list.Add(T._("循环存储"));
                }
                return list;
            }
        }
        #endregion
        public override void SetStopByButton(bool value)
        {
            // true stores 1 and false stores 0; StopModeSetDesc and ButtonStopAllowDesc read this
            // value.
            StopModeSetByButtonValue = value ? 1 : 0;
        }
        /// <summary>
        /// 临时停止
        /// </summary>
        #region
        public override string StopModeActualDesc
        {
            get
            {
                // Codes 0-5 are named; any other code shows 临时停止, which differs from code 3's 临时.
                switch (StopModeActualValue)
                {
                    case 0: return T._("按钮停止");
                    case 1: return T._("记满停止");
                    case 2: return T._("定时停止");
                    case 3: return T._("临时");
                    case 4: return T._("软件停止");
                    case 5: return T._("故障");
                    default: return T._("临时停止");
                }
            }
        }
        #endregion
        /// <summary>
        /// 停止模式
        /// </summary>
        #region
        public override string StopModeSetDesc
        {
            get
            {
                // The combination is checked first, so a device with both flags shows both names
                // joined by " + ". With neither flag set it returns the literal "Unknow".
                if (StopModeSetByButtonValue == 1 && StopModeSetBySoftwareValue == 1)
                {
                    return T._("按键停止") + " + " + T._("软件停止");
                }
                else if (StopModeSetByButtonValue == 1)
                {
                    return T._("按键停止");
                }
                else if (StopModeSetBySoftwareValue == 1)
                {
                    return T._("软件停止");
                }
                else
                {
                    return "Unknow";
                }
            }
        }
        #endregion
        /// <summary>
        /// 是否允许临时打印
        /// </summary>
        #region
        public override string TemporaryPdfDesc
        {
            get
            {
                // 0 shows 禁止 and any other value shows 允许.
                return TemporaryPdfValue == 0 ? T._("禁止") : T._("允许");
            }
        }
        public override List<string> TemporaryPdfCollection
        {
            get
            {
                // Position matches TemporaryPdfValue: 0 is 禁止 and 1 is 允许.
                List<string> list = new List<string>();
                list.Add(T._("禁止"));
                list.Add(T._("允许"));
                return list;
            }
        }
        #endregion
        /// <summary>
        /// 显示时间
        /// </summary>
        #region
        public override string DisplayTimeDesc
        {
            get
            {
                // 15 means always on (常亮), and 1-4 map to 15-60 seconds in 15-second steps. Any
                // other value, including 0, shows "15S".
                if (DisplayTimeValue == 15)
                {
                    return T._("常亮");
                }
                else if (DisplayTimeValue == 1)
                {
                    return "15S";
                }
                else if (DisplayTimeValue == 2)
                {
                    return "30S";
                }
                else if (DisplayTimeValue == 3)
                {
                    return "45S";
                }
                else if (DisplayTimeValue == 4)
                {
                    return "60S";
                }
                else
                {
                    return "15S";
                }
            }
        }
        public override List<string> DisplayTimeCollection
        {
            get
            {
                // The list order is not the value order: 常亮 comes first but is stored as 15.
                // SetDisplayTime maps by text, not by position.
                List<string> list = new List<string>();
                list.Add(T._("常亮"));
                list.Add("15S");
                list.Add("30S");
                list.Add("45S");
                list.Add("60S");
                return list;
            }
        }
        #endregion
        public override void SetDisplayTime(string Desc)
        {
            // The inverse of DisplayTimeDesc. Unmatched text stores 1, so a stored 0, shown as
            // "15S" and set back, becomes 1.
            if (Desc == T._("常亮"))
            {
                DisplayTimeValue = 15;
            }
            else if (Desc == "15S")
            {
                DisplayTimeValue = 1;
            }
            else if (Desc == "30S")
            {
                DisplayTimeValue = 2;
            }
            else if (Desc == "45S")
            {
                DisplayTimeValue = 3;
            }
            else if (Desc == "60S")
            {
                DisplayTimeValue = 4;
            }
            else
            {
                DisplayTimeValue = 1;
            }
        }
        public override bool SetTempUnit(string Desc)
        {
            // Goes through the SensorTempUnitVAL setter, which updates the shared unit string and
            // reruns ModifyParameterRang; an exception there returns false instead of propagating.
            // Only the exact "°F" string selects Fahrenheit.
            try
            {
                SensorTempUnitVAL = Desc == "°F" ? 1 : 0;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public override void SetSensorType(string Desc)
        {
            // Unknown text maps to 0 (built-in). ModifyParameterRang runs afterwards because model
            // 12293's measuring range depends on SensorTypeValue.
            if (Desc == T._("外置"))
            {
                base.SensorTypeValue = 1;
            }
            else if (Desc == T._("外置凝胶瓶"))
            {
                base.SensorTypeValue = 2;
            }
            else
            {
                base.SensorTypeValue = 0;
            }
            ModifyParameterRang();
        }
        public override void SetPauseAllow(string Desc)
        {
            // Only the 允许 string stores 1.
            PauseAllowValue = Desc == T._("允许") ? 1 : 0;
        }
        public override void SetTemporaryPdf(string Desc)
        {
            // The default here is 1: only the 禁止 string stores 0, the reverse of SetPauseAllow,
            // where only 允许 stores 1.
            TemporaryPdfValue = Desc == T._("禁止") ? 0 : 1;
        }
        public override void SetStartMode(string Desc)
        {
            // The three compared strings give 0, 1 and 2; any other text stores 1.
            if (Desc == T._("立即启动"))
            {
                base.StartModelValue = 0;
            }
            else if (Desc == T._("手动停止"))
            {
                base.StartModelValue = 1;
            }
            else if (Desc == T._("定时启动"))
            {
                base.StartModelValue = 2;
            }
            else
            {
                base.StartModelValue = 1;
            }
        }
        public override void SetRepeatedlyStart(string Desc)
        {
            // Only the 允许 string stores 1.
            RepeatedlyStartValue = Desc == T._("允许") ? 1 : 0;
        }
        public void SetAlarmType(int[] array, int index, string Desc)
        {
            // Writes into the caller's array, for example AlarmTypeUpperTempValue; indexes above 2
            // are ignored. 单一 stores 0 and any other text stores 1, matching the type Desc
            // getters.
            if (index <= 2)
                array[index] = Desc == T._("单一") ? 0 : 1;
        }
        #region
        public override string PdfLanguageDesc
        {
            get
            {
                // 0 shows 英文 and any other value shows 中文. ModelDesc compares against this to pick
                // the GSP-8 name.
                return base.PdfLanguageValue == 0 ? T._("英文") : T._("中文");
            }
        }
        public override List<string> PdfLanguageCollection
        {
            get
            {
                List<string> list = new List<string>();
                // Position matches PdfLanguageValue: 0 is English and 1 is Chinese. An unlisted
                // model code gets an empty list.
                switch (base.ModelValue)
                {
                    // TemMini, e2, Rro31e, Tem20, Tem20H, TM -500, RC-4, RC-4S, RC-4HC and
                    // 12289/12290 list English only.
                    case 21: //TemMini
                        list.Add(T._("英文"));
                        break;
                    case 267: //e2（Tem150）
                        list.Add(T._("英文"));
                        break;
                    case 51: //Tem32S
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 307: //Tem32Sed
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 8243: //Hum02S
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 8499: //Hum02Sed
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 55: //Rro31e
                        list.Add(T._("英文"));
                        break;
                    case 4116: //Tem20
                        list.Add(T._("英文"));
                        break;
                    case 4372: //Tem20H
                        list.Add(T._("英文"));
                        break;
                    // 17, 18 and 4113 fall through to one shared two-language list.
                    case 17: //RTL-600
                    case 18://RCW-800
                    case 4113://RTL-900
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 19://RMT-910
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 4101: //TM -500
                        list.Add(T._("英文"));
                        break;
                    case 12294://TEM 5 PLUS
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 13318://TEM 10X
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 12296://RC-12 
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 16392://RC-5 PLUS(S)
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 17160://RC-12 PLUS/TemLog15
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 16648://RC-5L
                    case 18184://RC-5P
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 16904://RC-5S
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 12293://TEM 5PLUS
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 1://RC-4
                        list.Add(T._("英文"));
                        break;
                    case 257://RC-4S
                        list.Add(T._("英文"));
                        break;
                    case 513://RC-4HC
                        list.Add(T._("英文"));
                        break;
                    case 17416://RC-4 PLUS
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 17672://RC-4PS
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 45216://TemLog100
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    // 45984 and 47008 share one two-language list.
                    case 45984://TemLog100 LCD
                    case 47008://TemLog100 LCD Internal
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 45472://TemLog110
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 46240://TemLog110
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 53256://GSP-8
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 13064://EL-USB-RT-TEST
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 46496://TLog200
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 49313://TLog200 HT
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 49569://TLog200 HTsd
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 50081://TLog200 ULT
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 50337://TLog200 ULTsd
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 46752://TLog200T
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 17928://RC-5T
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 50593://TLog200T HT
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 50849://TLog200T HTsd
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 64:
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 65:
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 66:
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 67:
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 80:
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 45072:
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 45073:
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 45074:
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 45075:
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 45090:
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 45091:
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 45092:
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 45093:
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    case 45094:
                        list.Add(T._("英文"));
                        list.Add(T._("中文"));
                        break;
                    // 12289 and 12290 fall through to an English-only list.
                    case 12289:
                    case 12290:
                        list.Add(T._("英文"));
                        break;
                }
                return list;
            }
        }
        public override void SetPdfLanguage(string language)
        {
            // Only the English string stores 0; any other text stores 1.
            base.PdfLanguageValue = language == T._("英文") ? 0 : 1;
        }
        public override bool PdfLanguageAvailable
        {
            get
            {
                return base.PdfLanguageAvailable;
            }
            set { base.PdfLanguageAvailable = value; }
        }

        #endregion
        public override void SetButtonStopAllow(string Desc)
        {
            // Software stop is always enabled whatever the button choice, so StopModeSetDesc
            // afterwards reads either 软件停止 or both names.
            if (Desc == T._("允许"))
            {
                StopModeSetByButtonValue = 1;
            }
            else
            {
                StopModeSetByButtonValue = 0;
            }
            StopModeSetBySoftwareValue = 1;
        }
        public override void SetRegulateTValue(float value)
        {
            base.RegulateTValue = value;
        }
        public override void SetRegulateHValue(float value)
        {
            base.RegulateHValue = value;
        }
        /// <summary>
        /// 延时启动时间
        /// </summary>
        public override string DelayTimeDSC
        {
            get
            {
                // COM-to-USB models (64, 65 and 80) show hours and tenths: 540 → 540/360 = 1 and
                // 180/36 = 5 → "1.5". Other models show hours and minutes: 540 → "1H30M". Both
                // store the string in the base property before returning it.
                if (IsConvertCOMToUSB())
                {
                    string hour = "0";
                    string tenths = "0";
                    hour = (DelayTimeValue / 360).ToString();
                    tenths = (DelayTimeValue % 360 / 36).ToString();
                    base.DelayTimeDSC = hour + "." + tenths;
                }
                else
                {
                    string hour = "0";
                    string min = "0";
                    hour = (DelayTimeValue / 360).ToString();
                    min = (DelayTimeValue % 360 / 6).ToString();
                    base.DelayTimeDSC = hour + "H" + min + "M";
                }
                return base.DelayTimeDSC;
            }
            set
            {
                base.DelayTimeDSC = value;
            }
        }
        /// <summary>
        /// 按钮停止是否允许
        /// </summary>
        public override string ButtonStopAllowDesc
        {
            get
            {
                // 0 shows 禁止 and any other value shows 允许.
                return StopModeSetByButtonValue == 0 ? T._("禁止") : T._("允许");
            }
        }
        /// <summary>
        /// 延时报警时间
        /// </summary>
        public override string[] AlarmDelayUpperTempDesc
        {
            get
            {
                // Each stored delay is multiplied by 10 before formatting, the same ×10 that
                // AlarmPar's trigger test uses; for example, 30 → TimeToString(300).
                string[] delayDesc = new string[AlarmDelayUpperTempValue.Length];
                for (int i = 0; i < AlarmDelayUpperTempValue.Length; i++)
                {
                    delayDesc[i] = LanroVel.Consts.Public.TimeToString(AlarmDelayUpperTempValue[i] * 10, false);
                }
                return delayDesc;
            }
        }
        public override string[] AlarmDelayLowerTempDesc
        {
            get
            {
                // The same ×10 formatting for lower temperature delays.
                string[] delayDesc = new string[AlarmDelayLowerTempValue.Length];
                for (int i = 0; i < AlarmDelayLowerTempValue.Length; i++)
                {
                    delayDesc[i] = LanroVel.Consts.Public.TimeToString(AlarmDelayLowerTempValue[i] * 10, false);
                }
                return delayDesc;
            }
        }
        public override string[] AlarmDelayUpperHumiDesc
        {
            get
            {
                // The same ×10 formatting for upper humidity delays.
                string[] delayDesc = new string[AlarmDelayUpperHumiValue.Length];
                for (int i = 0; i < AlarmDelayUpperHumiValue.Length; i++)
                {
                    delayDesc[i] = LanroVel.Consts.Public.TimeToString(AlarmDelayUpperHumiValue[i] * 10, false);
                }
                return delayDesc;
            }
        }
        public override string[] AlarmDelayLowerHumiDesc
        {
            get
            {
                // The same ×10 formatting for lower humidity delays.
                string[] delayDesc = new string[AlarmDelayLowerHumiValue.Length];
                for (int i = 0; i < AlarmDelayLowerHumiValue.Length; i++)
                {
                    delayDesc[i] = LanroVel.Consts.Public.TimeToString(AlarmDelayLowerHumiValue[i] * 10, false);
                }
                return delayDesc;
            }
        }
        /// <summary>
        /// 由型号、温度单位重置参数范围
        /// </summary>
        public override void ModifyParameterRang()
        {
            // Exceptions are swallowed, so a failure leaves whichever ranges were already
            // assigned.
            try
            {
                // Only model 12293 changes its measuring range here: the external sensor (type 1)
                // gets 85/-40 and any other type gets 70/-30. Other models keep the range the
                // ModelValue setter gave.
                if (ModelValue == 12293)
                {
                    if (SensorTypeValue == 1)
                    {
                        MeasureRangeTempUpperC = 85;
                        MeasureRangeTempLowerC = -40;
                    }
                    else
                    {
                        MeasureRangeTempUpperC = 70;
                        MeasureRangeTempLowerC = -30;
                    }
                }
                // Celsius gives a calibration offset of ±5 in steps of 0.1 and an alarm range
                // taken from the Celsius measuring range. Fahrenheit gives ±10 in steps of 1 and
                // takes the Fahrenheit measuring range from the base.
                if (base.SensorTempUnitVAL == (int)MeasureUnit.Celsius)
                {
                    RegulateRangeMaxTemp = 5;
                    RegulateRangeMinTemp = -5;
                    RegulateIncrementTemp = 0.1f;
                    base.AlarmRangeMaxTemp = MeasureRangeTempUpperC;
                    base.AlarmRangeMinTemp = MeasureRangeTempLowerC;
                }
                else
                {
                    RegulateRangeMaxTemp = 10;
                    RegulateRangeMinTemp = -10;
                    RegulateIncrementTemp = 1;
                    base.AlarmRangeMaxTemp = MeasureRangeTempUpperF;
                    base.AlarmRangeMinTemp = MeasureRangeTempLowerF;
                }
            }
            catch (Exception)
            {
            }
        }
        public string hell
        {
            // Returns the constant "hello".
            get { return "hello"; }
        }

        /// <summary>
        /// 判断温度上下限是否合法
        /// </summary>
        /// <param name="UP">温度上限</param>
        /// <param name="Down">温度下限</param>
        /// <param name="upNumber">上限个数</param>
        /// <param name="downNumber">下限个数</param>
        /// <returns>如果为true则合法</returns>
        public override bool AlarmLegitimacyTemp(float[] UP, float[] Down, int upNumber, int downNumber)
        {
            try
            {
                #region
                // Range checks come first: any of the first upNumber upper limits above
                // AlarmRangeMaxTemp, or any of the first downNumber lower limits below
                // AlarmRangeMinTemp, shows a message with the shared unit and fails.
                for (int i = 0; i < upNumber; i++)
                {
                    if (UP[i] > AlarmRangeMaxTemp)
                    {
                        Message.ShowInfo(T._("温度上限值不能超过") + " " + AlarmRangeMaxTemp + Consts.Public.Sensor1Unit);
                        return false;
                    }
                }
                for (int i = 0; i < downNumber; i++)
                {
                    if (Down[i] < AlarmRangeMinTemp)
                    {
                        Message.ShowInfo(T._("温度下限值不能低于") + " " + AlarmRangeMinTemp + Consts.Public.Sensor1Unit);
                        return false;
                    }
                }
                // With three upper levels, each neighbouring pair needs a gap of at least 0.5, and
                // H3/H2 is tested before H2/H1, so only the first failing pair is reported. For
                // example, {5, 8, 8.3} → 8.3 − 8 = 0.3 < 0.5 → the H3/H2 message. A gap of exactly
                // 0.5 passes.
                if (upNumber == 3)
                {
                    if (UP[2] - UP[1] < 0.5)
                    {
                        Message.ShowInfo(T._("报警值H3必须比H2高0.5度"));
                        return false;
                    }
                    if (UP[1] - UP[0] < 0.5)
                    {
                        Message.ShowInfo(T._("报警值H2必须比H1高0.5度"));
                        return false;
                    }
                    // H1 must clear L1 by 0.5 only when lower limits are in use.
                    if (downNumber > 0)
                    {
                        if (UP[0] - Down[0] < 0.5)
                        {
                            Message.ShowInfo(T._("报警值H1必须比L1高0.5度"));
                            return false;
                        }
                    }
                }
                if (upNumber == 2)
                {
                    if (UP[1] - UP[0] < 0.5)
                    {
                        Message.ShowInfo(T._("报警值H2必须比H1高0.5度"));
                        return false;
                    }
                    if (downNumber > 0)
                    {
                        if (UP[0] - Down[0] < 0.5)
                        {
                            Message.ShowInfo(T._("报警值H1必须比L1高0.5度"));
                            return false;
                        }
                    }
                }
                // With one upper level only the H1/L1 gap applies; upNumber 0 skips all upper
                // ordering.
                if (upNumber == 1)
                {
                    if (downNumber > 0)
                    {
                        if (UP[0] - Down[0] < 0.5)
                        {
                            Message.ShowInfo(T._("报警值H1必须比L1高0.5度"));
                            return false;
                        }
                    }
                }
                // Two lower levels need L1 at least 0.5 above L2; with one lower level no L
                // ordering applies.
                if (downNumber == 2)
                {
                    if (Down[0] - Down[1] < 0.5)
                    {
                        Message.ShowInfo(T._("报警值L1必须比L2高0.5度"));
                        return false;
                    }
                }
                #endregion
                return true;
            }
            catch (Exception)
            {
                // An index past the end of UP or Down throws and lands here, returning false
                // without a message.
                return false;
            }
        }
        /// <summary>
        /// 判断湿度上下限是否合法
        /// </summary>
        /// <param name="UP">湿度上限</param>
        /// <param name="Down">湿度下限</param>
        /// <returns></returns>
        public override bool AlarmLegitimacyHumi(float UP, float Down)
        {
            try
            {
                // Compares against the humidity alarm range held by the base.
                if (UP > AlarmRangeMaxHumi)
                {
                    Message.ShowInfo(T._("湿度上限值设定不能超过") + AlarmRangeMaxHumi);
                    return false;
                }
                if (Down < AlarmRangeMinHumi)
                {
                    Message.ShowInfo(T._("湿度下限值设定不能低于") + AlarmRangeMinHumi);
                    return false;
                }
                // A gap of at least 1.0 is required: 60 and 59.5 fail, while 60 and 59 pass.
                if (UP - Down < 1.0f)
                {
                    Message.ShowInfo(T._("上限值必须高于下限值"));
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 计算相关参数
        /// </summary>
        /// <returns></returns>
        public override bool CalculateParameters()
        {
            // Running sum of exp(-10000/(T+273.1)) over valid readings; it is later averaged and
            // inverted into MKTValue.
            double temPK = 0.0;
            // Seeded outside any reading's range so the first valid reading replaces both the
            // maximum and the minimum.
            float maxTem = -800;
            float minTem = 800;
            // Default.ZeroDateTime1 marks "no time yet" in every DateTime here; earliestTime and
            // compareDateTime skip it.
            DateTime maxTemDT = Default.ZeroDateTime1;
            DateTime minTemDT = Default.ZeroDateTime1;
            // Rows skipped as error values; subtracted from the row count for the averages and
            // MKT.
            int errorValueLength = 0;
            int upperIndexUpCount = 0;
            float temSum = 0.0f;
            int effectiveDataLength = 0;
            DateTime[] upTemDtEarliest = new DateTime[3] { Default.ZeroDateTime1, Default.ZeroDateTime1, Default.ZeroDateTime1 };
            DateTime[] downTemDtEarliest = new DateTime[3] { Default.ZeroDateTime1, Default.ZeroDateTime1, Default.ZeroDateTime1 };

            int[] upCountSingle = new int[3];           //单一类型上限报警次数
            int[] downCountSingle = new int[3];         //单一类型下限报警次数
            int[] upCountCumulative = new int[3];       //累积类型上限报警次数
            int[] downCountCumulative = new int[3];     //累积类型下限报警次数

            int[] upCumulantSingle = new int[3];        //单一类型上限连续超限点数
            int[] downCumulantSingle = new int[3];      //单一类型下限连续超限点数
            int[] upCumulantCumulative = new int[3];    //累积类型上限累计超限点数
            int[] downCumulantCumulative = new int[3];  //累积类型下限累计超限点数

            // Set on the first reading of an excursion so the event count rises once per
            // excursion; cleared when a reading leaves that level.
            bool[] upCountAllowCumulative = new bool[3];    //累积类型上限报警次数增加标志
            bool[] downCountAllowCumulative = new bool[3];  //累积类型下限报警次数增加标志
            bool[] upCountAllowSingle = new bool[3];        //单一类型上限报警次数增加标志
            bool[] downCountAllowSingle = new bool[3];      //单一类型下限报警次数增加标志
            int[] totalUpTemp = new int[3];                 //上限超限总点数
            int[] totalDownTemp = new int[3];               //下限超限总点数
            bool[] upFirstTimeAllow = new bool[3];          //上限报警已触发标志
            bool[] downFirstTimeAllow = new bool[3];        //下限报警已触发标志
            int[] alarmStatusUp = new int[3];               //上限报警状态
            int[] alarmStatusDown = new int[3];             //下限报警状态

            float humiMax = -800;
            float humiMin = 800;
            float humiSum = 0.0f;

            DateTime[] upHumiDtEarliest = new DateTime[3] { Default.ZeroDateTime1, Default.ZeroDateTime1, Default.ZeroDateTime1 };
            DateTime[] downHumiDtEarliest = new DateTime[3] { Default.ZeroDateTime1, Default.ZeroDateTime1, Default.ZeroDateTime1 };

            int[] upCountSingleHumi = new int[3];           //单一类型上限报警次数
            int[] downCountSingleHumi = new int[3];         //单一类型下限报警次数
            int[] upCountCumulativeHumi = new int[3];       //累积类型上限报警次数
            int[] downCountCumulativeHumi = new int[3];     //累积类型下限报警次数

            int[] upCumulantSingleHumi = new int[3];        //单一类型上限连续超限点数
            int[] downCumulantSingleHumi = new int[3];      //单一类型下限连续超限点数
            int[] upCumulantCumulativeHumi = new int[3];    //累积类型上限累计超限点数
            int[] downCumulantCumulativeHumi = new int[3];  //累积类型下限累计超限点数

            bool[] upCountAllowCumulativeHumi = new bool[3];    //累积类型上限报警次数增加标志
            bool[] downCountAllowCumulativeHumi = new bool[3];  //累积类型下限报警次数增加标志
            bool[] upCountAllowSingleHumi = new bool[3];        //单一类型上限报警次数增加标志
            bool[] downCountAllowSingleHumi = new bool[3];      //单一类型下限报警次数增加标志
            int[] totalUpHumi = new int[3];                     //上限超限总点数
            int[] totalDownHumi = new int[3];                   //下限超限总点数
            bool[] upFirstTimeAllowHumi = new bool[3];          //上限报警已触发标志
            bool[] downFirstTimeAllowHumi = new bool[3];        //下限报警已触发标志
            int[] alarmStatusUpHumi = new int[3];               //上限报警状态
            int[] alarmStatusDownHumi = new int[3];             //下限报警状态

            // An empty table returns false before any field is touched.
            if (RecordDT.Rows.Count == 0)
            {
                return false;
            }
            // Saves the interval because the next lines may replace it; it is restored just before
            // returning true. It is read through the getter, so a stored value below 10 is already
            // 10 here.
            int currentIntervalTime = IntervalValue;
            if (DeviceStateValue == 4 && ShadowNumber > 0)//到达启动时间且有影子数据时，暂时获取影子间隔
            {
                // Set before the loop, so both AlarmPar's trigger test and the duration totals use
                // 3600 while it is in effect.
                IntervalValue = 3600;
            }
            //计算温度相关参数
            foreach (DataRow dr in RecordDT.Rows)
            {
                // A row counts as an error when Value1 equals Default.ErrorValueSoftware, -1001 or
                // -1002. It is left out of every statistic, alarm counter and the MKT sum, but
                // still counted in RecordsNumberActual. The test looks at Value1 only, so the
                // row's Value2 is skipped too.
                if (Convert.ToSingle(dr["Value1"]) == Default.ErrorValueSoftware ||
                    Convert.ToSingle(dr["Value1"]) == -1001f ||
                    Convert.ToSingle(dr["Value1"]) == -1002f)
                {
                    errorValueLength++;
                    continue;
                }

                // MKT example: if every valid reading is 25.0, each term is exp(-10000/298.1), so
                // the mean is that same term. −ln of it is 10000/298.1, and 10000 divided by that,
                // minus 273.1, gives back 25.0.
                temPK += Math.Exp(-10000 / (Convert.ToSingle(dr["Value1"]) + 273.1));

                #region
                // Mode 2 places each reading in exactly one band, checked from the highest upper
                // limit down to the lowest lower limit, and every level that band exceeds goes
                // through AlarmPar. The bands assume H1 < H2 < H3 and L2 < L1, the ordering
                // AlarmLegitimacyTemp requires.
                if (AlarmModeTempValue == 2)
                {
                    #region
                    // Above H3 exceeds all three upper levels. Lower streaks and event flags for
                    // levels 0 and 1 are cleared; the upper ones aren't, because every upper level
                    // is still exceeded.
                    if ((float)dr["Value1"] > UpperLimitTempValue[2])
                    {
                        downCumulantSingle[0] = 0;
                        downCumulantSingle[1] = 0;
                        downCountAllowCumulative[0] = false;
                        downCountAllowCumulative[1] = false;
                        downCountAllowSingle[0] = false;
                        downCountAllowSingle[1] = false;
                        for (int i = 0; i < 3; i++)
                        {
                            // Cumulative levels pass upCumulantCumulative, which is never reset.
                            // Single levels pass upCumulantSingle, which the band resets clear
                            // whenever the reading leaves that level, so only an unbroken run
                            // reaches the delay.
                            if (AlarmTypeUpperTempValue[i] == 1)//累积
                            {
                                AlarmPar(RecordDT, dr, AlarmTypeUpperTempValue[i],
                                     ref totalUpTemp[i], ref upCumulantCumulative[i], AlarmDelayUpperTempValue[i],
                                     ref upCountCumulative[i], ref upCountAllowCumulative[i], ref upFirstTimeAllow[i], ref upTemDtEarliest[i], ref alarmStatusUp[i]);
                            }
                            else//单一
                            {
                                AlarmPar(RecordDT, dr, AlarmTypeUpperTempValue[i],
                                   ref totalUpTemp[i], ref upCumulantSingle[i], AlarmDelayUpperTempValue[i],
                                   ref upCountSingle[i], ref upCountAllowSingle[i], ref upFirstTimeAllow[i], ref upTemDtEarliest[i], ref alarmStatusUp[i]);
                            }
                        }
                    }
                    else if ((float)dr["Value1"] > UpperLimitTempValue[1])
                    {
                        // Between H2 and H3, level 2 is no longer exceeded, so its single streak
                        // and event flag reset while levels 0 and 1 continue.
                        upCumulantSingle[2] = 0;
                        downCumulantSingle[0] = 0;
                        downCumulantSingle[1] = 0;
                        upCountAllowCumulative[2] = false;
                        upCountAllowSingle[2] = false;
                        downCountAllowCumulative[0] = false;
                        downCountAllowCumulative[1] = false;
                        downCountAllowSingle[0] = false;
                        downCountAllowSingle[1] = false;
                        for (int i = 0; i < 2; i++)
                        {
                            if (AlarmTypeUpperTempValue[i] == 1)//累积
                            {
                                AlarmPar(RecordDT, dr, AlarmTypeUpperTempValue[i],
                                     ref totalUpTemp[i], ref upCumulantCumulative[i], AlarmDelayUpperTempValue[i],
                                     ref upCountCumulative[i], ref upCountAllowCumulative[i], ref upFirstTimeAllow[i], ref upTemDtEarliest[i], ref alarmStatusUp[i]);
                            }
                            else//单一
                            {
                                AlarmPar(RecordDT, dr, AlarmTypeUpperTempValue[i],
                                   ref totalUpTemp[i], ref upCumulantSingle[i], AlarmDelayUpperTempValue[i],
                                   ref upCountSingle[i], ref upCountAllowSingle[i], ref upFirstTimeAllow[i], ref upTemDtEarliest[i], ref alarmStatusUp[i]);
                            }
                        }
                    }
                    else if ((float)dr["Value1"] > UpperLimitTempValue[0])
                    {
                        // Between H1 and H2, only upper level 0 continues; levels 1 and 2 reset.
                        upCumulantSingle[1] = 0;
                        upCumulantSingle[2] = 0;
                        downCumulantSingle[0] = 0;
                        downCumulantSingle[1] = 0;
                        upCountAllowCumulative[1] = false;
                        upCountAllowCumulative[2] = false;
                        upCountAllowSingle[1] = false;
                        upCountAllowSingle[2] = false;
                        downCountAllowCumulative[0] = false;
                        downCountAllowCumulative[1] = false;
                        downCountAllowSingle[0] = false;
                        downCountAllowSingle[1] = false;
                        for (int i = 0; i < 1; i++)
                        {
                            if (AlarmTypeUpperTempValue[i] == 1)//累积
                            {
                                AlarmPar(RecordDT, dr, AlarmTypeUpperTempValue[i],
                                     ref totalUpTemp[i], ref upCumulantCumulative[i], AlarmDelayUpperTempValue[i],
                                     ref upCountCumulative[i], ref upCountAllowCumulative[i], ref upFirstTimeAllow[i], ref upTemDtEarliest[i], ref alarmStatusUp[i]);
                            }
                            else//单一
                            {
                                AlarmPar(RecordDT, dr, AlarmTypeUpperTempValue[i],
                                   ref totalUpTemp[i], ref upCumulantSingle[i], AlarmDelayUpperTempValue[i],
                                   ref upCountSingle[i], ref upCountAllowSingle[i], ref upFirstTimeAllow[i], ref upTemDtEarliest[i], ref alarmStatusUp[i]);
                            }
                        }
                    }
                    else if ((float)dr["Value1"] < LowerLimitTempValue[1])
                    {
                        // Below L2, lower levels 0 and 1 are both exceeded; all upper streaks and
                        // flags reset.
                        upCumulantSingle[0] = 0;
                        upCumulantSingle[1] = 0;
                        upCumulantSingle[2] = 0;
                        upCountAllowCumulative[0] = false;
                        upCountAllowCumulative[1] = false;
                        upCountAllowCumulative[2] = false;
                        upCountAllowSingle[0] = false;
                        upCountAllowSingle[1] = false;
                        upCountAllowSingle[2] = false;
                        for (int i = 0; i < 2; i++)
                        {
                            if (AlarmTypeLowerTempValue[i] == 1)//累积
                            {
                                AlarmPar(RecordDT, dr, AlarmTypeLowerTempValue[i],
                                    ref totalDownTemp[i], ref downCumulantCumulative[i], AlarmDelayLowerTempValue[i],
                                    ref downCountCumulative[i], ref downCountAllowCumulative[i], ref downFirstTimeAllow[i], ref downTemDtEarliest[i], ref alarmStatusDown[i]);
                            }
                            else//单一
                            {
                                AlarmPar(RecordDT, dr, AlarmTypeLowerTempValue[i],
                                    ref totalDownTemp[i], ref downCumulantSingle[i], AlarmDelayLowerTempValue[i],
                                    ref downCountSingle[i], ref downCountAllowSingle[i], ref downFirstTimeAllow[i], ref downTemDtEarliest[i], ref alarmStatusDown[i]);
                            }
                        }
                    }
                    else if ((float)dr["Value1"] < LowerLimitTempValue[0])
                    {
                        // Between L2 and L1, only lower level 0 continues; lower level 1 and all
                        // upper levels reset.
                        upCumulantSingle[0] = 0;
                        upCumulantSingle[1] = 0;
                        upCumulantSingle[2] = 0;
                        downCumulantSingle[1] = 0;
                        upCountAllowCumulative[0] = false;
                        upCountAllowCumulative[1] = false;
                        upCountAllowCumulative[2] = false;
                        upCountAllowSingle[0] = false;
                        upCountAllowSingle[1] = false;
                        upCountAllowSingle[2] = false;
                        downCountAllowCumulative[1] = false;
                        downCountAllowSingle[1] = false;
                        for (int i = 0; i < 1; i++)
                        {
                            if (AlarmTypeLowerTempValue[i] == 1)//累积
                            {
                                AlarmPar(RecordDT, dr, AlarmTypeLowerTempValue[i],
                                    ref totalDownTemp[i], ref downCumulantCumulative[i], AlarmDelayLowerTempValue[i],
                                    ref downCountCumulative[i], ref downCountAllowCumulative[i], ref downFirstTimeAllow[i], ref downTemDtEarliest[i], ref alarmStatusDown[i]);
                            }
                            else//单一
                            {
                                AlarmPar(RecordDT, dr, AlarmTypeLowerTempValue[i],
                                    ref totalDownTemp[i], ref downCumulantSingle[i], AlarmDelayLowerTempValue[i],
                                    ref downCountSingle[i], ref downCountAllowSingle[i], ref downFirstTimeAllow[i], ref downTemDtEarliest[i], ref alarmStatusDown[i]);
                            }
                        }
                    }
                    else
                    {
                        // Inside all limits, every single-type streak and event flag resets, so
                        // the next excursion starts a new event and a new streak. Cumulative
                        // counters keep their totals.
                        upCumulantSingle[0] = 0;
                        upCumulantSingle[1] = 0;
                        upCumulantSingle[2] = 0;
                        downCumulantSingle[0] = 0;
                        downCumulantSingle[1] = 0;
                        upCountAllowCumulative[0] = false;
                        upCountAllowCumulative[1] = false;
                        upCountAllowCumulative[2] = false;
                        upCountAllowSingle[0] = false;
                        upCountAllowSingle[1] = false;
                        upCountAllowSingle[2] = false;
                        downCountAllowCumulative[0] = false;
                        downCountAllowCumulative[1] = false;
                        downCountAllowSingle[0] = false;
                        downCountAllowSingle[1] = false;
                        if (((DateTime)dr["Time"]) != (DateTime)RecordDT.Rows[0]["Time"])//第一个记录点不用累加
                        {
                            upperIndexUpCount++;
                        }
                    }

                    // Humidity is evaluated only in this mode-2 branch and only against level 0,
                    // through the overridden humidity getters.
                    if (Sensor2AlarmAviable)
                    {
                        #region
                        // Above the humidity upper limit, level 0 continues and the other humidity
                        // streaks and flags are cleared.
                        if ((float)dr["Value2"] > UpperLimitHumiValue[0])
                        {
                            upCumulantSingleHumi[1] = 0;
                            upCumulantSingleHumi[2] = 0;
                            downCumulantSingleHumi[0] = 0;
                            downCumulantSingleHumi[1] = 0;
                            upCountAllowCumulativeHumi[1] = false;
                            upCountAllowCumulativeHumi[2] = false;
                            upCountAllowSingleHumi[1] = false;
                            upCountAllowSingleHumi[2] = false;
                            downCountAllowCumulativeHumi[0] = false;
                            downCountAllowCumulativeHumi[1] = false;
                            downCountAllowSingleHumi[0] = false;
                            downCountAllowSingleHumi[1] = false;
                            for (int i = 0; i < 1; i++)
                            {
                                if (AlarmTypeUpperHumiValue[i] == 1)//累积
                                {
                                    AlarmPar(RecordDT, dr, AlarmTypeUpperHumiValue[i],
                                        ref totalUpHumi[i], ref upCumulantCumulativeHumi[i], AlarmDelayUpperHumiValue[i],
                                        ref upCountCumulativeHumi[i], ref upCountAllowCumulativeHumi[i], ref upFirstTimeAllowHumi[i], ref upHumiDtEarliest[i], ref alarmStatusUpHumi[i]);
                                }
                                else//单一
                                {
                                    AlarmPar(RecordDT, dr, AlarmTypeUpperHumiValue[i],
                                        ref totalUpHumi[i], ref upCumulantSingleHumi[i], AlarmDelayUpperHumiValue[i],
                                        ref upCountSingleHumi[i], ref upCountAllowSingleHumi[i], ref upFirstTimeAllowHumi[i], ref upHumiDtEarliest[i], ref alarmStatusUpHumi[i]);
                                }
                            }
                        }
                        else if ((float)dr["Value2"] < LowerLimitHumiValue[0])
                        {
                            // Below the humidity lower limit, lower level 0 continues and the
                            // upper humidity streaks and flags are cleared.
                            upCumulantSingleHumi[0] = 0;
                            upCumulantSingleHumi[1] = 0;
                            upCumulantSingleHumi[2] = 0;
                            downCumulantSingleHumi[1] = 0;
                            upCountAllowCumulativeHumi[0] = false;
                            upCountAllowCumulativeHumi[1] = false;
                            upCountAllowCumulativeHumi[2] = false;
                            upCountAllowSingleHumi[0] = false;
                            upCountAllowSingleHumi[1] = false;
                            upCountAllowSingleHumi[2] = false;
                            downCountAllowCumulativeHumi[1] = false;
                            downCountAllowSingleHumi[1] = false;
                            for (int i = 0; i < 1; i++)
                            {
                                if (AlarmTypeLowerHumiValue[i] == 1)//累积
                                {
                                    AlarmPar(RecordDT, dr, AlarmTypeLowerHumiValue[i],
                                        ref totalDownHumi[i], ref downCumulantCumulativeHumi[i], AlarmDelayLowerHumiValue[i],
                                        ref downCountCumulativeHumi[i], ref downCountAllowCumulativeHumi[i], ref downFirstTimeAllowHumi[i], ref downHumiDtEarliest[i], ref alarmStatusDownHumi[i]);
                                }
                                else//单一
                                {
                                    AlarmPar(RecordDT, dr, AlarmTypeLowerHumiValue[i],
                                        ref totalDownHumi[i], ref downCumulantSingleHumi[i], AlarmDelayLowerHumiValue[i],
                                        ref downCountSingleHumi[i], ref downCountAllowSingleHumi[i], ref downFirstTimeAllowHumi[i], ref downHumiDtEarliest[i], ref alarmStatusDownHumi[i]);
                                }
                            }
                        }
                        else
                        {
                            // Within the humidity limits, all humidity streaks and flags reset.
                            upCumulantSingleHumi[0] = 0;
                            upCumulantSingleHumi[1] = 0;
                            upCumulantSingleHumi[2] = 0;
                            downCumulantSingleHumi[0] = 0;
                            downCumulantSingleHumi[1] = 0;
                            upCountAllowCumulativeHumi[0] = false;
                            upCountAllowCumulativeHumi[1] = false;
                            upCountAllowCumulativeHumi[2] = false;
                            upCountAllowSingleHumi[0] = false;
                            upCountAllowSingleHumi[1] = false;
                            upCountAllowSingleHumi[2] = false;
                            downCountAllowCumulativeHumi[0] = false;
                            downCountAllowCumulativeHumi[1] = false;
                            downCountAllowSingleHumi[0] = false;
                            downCountAllowSingleHumi[1] = false;
                        }
                        #endregion
                    }
                    #endregion
                }
                else if (AlarmModeTempValue == 1)
                {
                    #region
                    // Mode 1 uses the same logic as mode 2, restricted to H1 and L1; humidity
                    // isn't evaluated in this mode.
                    if ((float)dr["Value1"] > UpperLimitTempValue[0])
                    {
                        upCumulantSingle[1] = 0;
                        upCumulantSingle[2] = 0;
                        downCumulantSingle[0] = 0;
                        downCumulantSingle[1] = 0;
                        upCountAllowCumulative[1] = false;
                        upCountAllowCumulative[2] = false;
                        upCountAllowSingle[1] = false;
                        upCountAllowSingle[2] = false;
                        downCountAllowCumulative[0] = false;
                        downCountAllowCumulative[1] = false;
                        downCountAllowSingle[0] = false;
                        downCountAllowSingle[1] = false;
                        for (int i = 0; i < 1; i++)
                        {
                            if (AlarmTypeUpperTempValue[i] == 1)//累积
                            {
                                AlarmPar(RecordDT, dr, AlarmTypeUpperTempValue[i],
                                     ref totalUpTemp[i], ref upCumulantCumulative[i], AlarmDelayUpperTempValue[i],
                                     ref upCountCumulative[i], ref upCountAllowCumulative[i], ref upFirstTimeAllow[i], ref upTemDtEarliest[i], ref alarmStatusUp[i]);
                            }
                            else//单一
                            {
                                AlarmPar(RecordDT, dr, AlarmTypeUpperTempValue[i],
                                   ref totalUpTemp[i], ref upCumulantSingle[i], AlarmDelayUpperTempValue[i],
                                   ref upCountSingle[i], ref upCountAllowSingle[i], ref upFirstTimeAllow[i], ref upTemDtEarliest[i], ref alarmStatusUp[i]);
                            }
                        }
                    }
                    else if ((float)dr["Value1"] < LowerLimitTempValue[0])
                    {
                        upCumulantSingle[0] = 0;
                        upCumulantSingle[1] = 0;
                        upCumulantSingle[2] = 0;
                        downCumulantSingle[1] = 0;
                        upCountAllowCumulative[0] = false;
                        upCountAllowCumulative[1] = false;
                        upCountAllowCumulative[2] = false;
                        upCountAllowSingle[0] = false;
                        upCountAllowSingle[1] = false;
                        upCountAllowSingle[2] = false;
                        downCountAllowCumulative[1] = false;
                        downCountAllowSingle[1] = false;
                        for (int i = 0; i < 1; i++)
                        {
                            if (AlarmTypeLowerTempValue[i] == 1)//累积
                            {
                                AlarmPar(RecordDT, dr, AlarmTypeLowerTempValue[i],
                                    ref totalDownTemp[i], ref downCumulantCumulative[i], AlarmDelayLowerTempValue[i],
                                    ref downCountCumulative[i], ref downCountAllowCumulative[i], ref downFirstTimeAllow[i], ref downTemDtEarliest[i], ref alarmStatusDown[i]);
                            }
                            else//单一
                            {
                                AlarmPar(RecordDT, dr, AlarmTypeLowerTempValue[i],
                                    ref totalDownTemp[i], ref downCumulantSingle[i], AlarmDelayLowerTempValue[i],
                                    ref downCountSingle[i], ref downCountAllowSingle[i], ref downFirstTimeAllow[i], ref downTemDtEarliest[i], ref alarmStatusDown[i]);
                            }
                        }
                    }
                    else
                    {
                        upCumulantSingle[0] = 0;
                        upCumulantSingle[1] = 0;
                        upCumulantSingle[2] = 0;
                        downCumulantSingle[0] = 0;
                        downCumulantSingle[1] = 0;
                        upCountAllowCumulative[0] = false;
                        upCountAllowCumulative[1] = false;
                        upCountAllowCumulative[2] = false;
                        upCountAllowSingle[0] = false;
                        upCountAllowSingle[1] = false;
                        upCountAllowSingle[2] = false;
                        downCountAllowCumulative[0] = false;
                        downCountAllowCumulative[1] = false;
                        downCountAllowSingle[0] = false;
                        downCountAllowSingle[1] = false;
                        if (((DateTime)dr["Time"]) != (DateTime)RecordDT.Rows[0]["Time"])
                        {
                            upperIndexUpCount++;
                        }
                    }
                    #endregion
                }
                else
                {
                    // Mode 0, or any other value, skips alarm evaluation; only the in-range
                    // counter advances.
                    if (((DateTime)dr["Time"]) != (DateTime)RecordDT.Rows[0]["Time"])
                    {
                        upperIndexUpCount++;
                    }
                }
                #endregion

                // Statistics include readings in every band; only error rows are left out.
                temSum += (float)dr["Value1"];
                // The strict comparison keeps the earliest time of a tie as maxTemDT; the same
                // holds for the minimum.
                if ((float)dr["Value1"] > maxTem)
                {
                    maxTem = (float)dr["Value1"];
                    maxTemDT = (DateTime)dr["Time"];
                }
                if ((float)dr["Value1"] < minTem)
                {
                    minTem = (float)dr["Value1"];
                    minTemDT = (DateTime)dr["Time"];
                }

                // Humidity is summed only when the model has a second-sensor alarm. Otherwise
                // humiMax and humiMin stay at their -800 and 800 seeds and humiSum stays 0.
                if (Sensor2AlarmAviable)
                {
                    humiSum += (float)dr["Value2"];
                    if ((float)dr["Value2"] > humiMax)
                    {
                        humiMax = (float)dr["Value2"];
                    }
                    if ((float)dr["Value2"] < humiMin)
                    {
                        humiMin = (float)dr["Value2"];
                    }
                }
            }

            MaxTemValue = maxTem;
            MinTemValue = minTem;
            // If every row was an error value this is 0, and the float divisions below give NaN
            // rather than throwing.
            effectiveDataLength = RecordDT.Rows.Count - errorValueLength;
            AverageTemValue = (float)Math.Round((temSum / effectiveDataLength), 1);
            MaxHumiValue = humiMax;
            MinHumiValue = humiMin;
            AverageHumiValue = (float)Math.Round((humiSum / effectiveDataLength), 1);
            // Counts all rows, error rows included; CanDownloadShadowRecords reads this value.
            RecordsNumberActual = RecordDT.Rows.Count;
            FirstRecordTimeValue = (DateTime)RecordDT.Rows[0]["Time"];
            LastRecordTimeValue = (DateTime)RecordDT.Rows[RecordDT.Rows.Count - 1]["Time"];

            // Elapsed time runs from ConfigurationTime, not from the first record, to the last
            // record.
            TimeSpan span = LastRecordTimeValue.Subtract(ConfigurationTime);
            ElapsedTimeDesc = Consts.Public.TimeToString((long)span.TotalSeconds, false);

            // For each level, the reported event count comes from the counter that matches the
            // level's configured type.
            for (int i = 0; i < 3; i++)
            {
                if (AlarmTypeUpperTempValue[i] == 1)
                {
                    AlarmEventUpTemp[i] = upCountCumulative[i];
                }
                else
                {
                    AlarmEventUpTemp[i] = upCountSingle[i];
                }
                if (AlarmTypeLowerTempValue[i] == 1)
                {
                    AlarmEventDownTemp[i] = downCountCumulative[i];
                }
                else
                {
                    AlarmEventDownTemp[i] = downCountSingle[i];
                }
                // A duration is exceeded points × interval; for example, 12 points at 300 give
                // 3600. The first row never adds a point, and in state 4 with shadow records the
                // interval is the temporary 3600.
                TotalTimeUpTempValue[i] = totalUpTemp[i] * IntervalValue;
                TotalTimeDownTempValue[i] = totalDownTemp[i] * IntervalValue;

                // Takes the earliest trigger among the upper levels and among the lower levels,
                // then the earlier of the two. It stays ZeroDateTime1 when nothing triggered.
                DateTime upEarliestTime = earliestTime(upTemDtEarliest);
                DateTime downEarliestTime = earliestTime(downTemDtEarliest);
                FirstTiggeredTempValue = compareDateTime(upEarliestTime, downEarliestTime);
                AlarmStatusUpTempValue[i] = alarmStatusUp[i];
                AlarmStatusDownTempValue[i] = alarmStatusDown[i];
            }

            // Without a second-sensor alarm, the humidity event counts, durations, first-trigger
            // time and statuses aren't written here.
            if (Sensor2AlarmAviable)
            {
                MaxHumiValue = humiMax;
                MinHumiValue = humiMin;
                for (int i = 0; i < 3; i++)
                {
                    if (AlarmTypeUpperHumiValue[i] == 1)
                    {
                        AlarmEventUpHumi[i] = upCountCumulativeHumi[i];
                    }
                    else
                    {
                        AlarmEventUpHumi[i] = upCountSingleHumi[i];
                    }
                    if (AlarmTypeLowerHumiValue[i] == 1)
                    {
                        AlarmEventDwonHumi[i] = downCountCumulativeHumi[i];
                    }
                    else
                    {
                        AlarmEventDwonHumi[i] = downCountSingleHumi[i];
                    }
                    TotalTimeUpHumiValue[i] = totalUpHumi[i] * IntervalValue;
                    TotalTimeDownHumiValue[i] = totalDownHumi[i] * IntervalValue;

                    DateTime upEarliestTime = earliestTime(upHumiDtEarliest);
                    DateTime downEarliestTime = earliestTime(downHumiDtEarliest);
                    FirstTiggeredHumiValue = compareDateTime(upEarliestTime, downEarliestTime);

                    AlarmStatusUpHumiValue[i] = alarmStatusUpHumi[i];
                    AlarmStatusDownHumiValue[i] = alarmStatusDownHumi[i];
                }
            }

            // Averages the exponential terms over valid rows and applies −ln; the 25.0 example
            // above shows the round trip.
            temPK /= RecordDT.Rows.Count - errorValueLength;
            temPK = -Math.Log(temPK);
            MKTValue = (float)Math.Round((10000 / temPK - 273.1), 1);

            // Restores the saved interval so the temporary 3600 doesn't persist.
            IntervalValue = currentIntervalTime;
            return true;
        }
        /// <summary>
        /// 报警类型计数方式、报警触发时间计算
        /// </summary>
        /// <param name="alarmType">报警类型</param>
        /// <param name="alarmTotal">报警总计时报警次数放置,累计点数</param>
        /// <param name="alarmCumulant">连续累计报警情况下的统计次数</param>
        /// <param name="alarmDelay">延时报警时间设置</param>
        /// <param name="alramCount">报警次数,累计段数</param>
        /// <param name="CountAddAllow">标记增加报警次数</param>
        /// <param name="firstTime">触发报警时间</param>
        /// <param name="firstTimeAllow">单一类型和累计类型下触发报警时间设置</param>
        /// <param name="alarmStatus">报警状态</param>
        private void AlarmPar(DataTable DT, DataRow row, int alarmType,
            ref int alarmTotal, ref int alarmCumulant, int alarmDelay, ref int alramCount,
            ref bool CountAddAllow, ref bool firstTimeAllow, ref DateTime firstTime, ref int alarmStatus)
        {
            // The first row is matched by its Time against row 0 and adds nothing to the total or
            // the streak. A run that begins at row 0 therefore needs one more point to reach the
            // delay.
            if (((DateTime)row["Time"]) != (DateTime)DT.Rows[0]["Time"])//第一个记录点不用累加
            {
                //单一和累计类型都会统计超限点数
                alarmTotal = alarmTotal + 1;

                //累计类型下计时报警需统计
                alarmCumulant = alarmCumulant + 1;
            }
            //是否产生报警
            if (((DateTime)row["Time"]) != (DateTime)DT.Rows[0]["Time"] || IsConvertCOMToUSB())
            {
                // Triggers once per level, when streak × interval reaches delay × 10 and the level
                // hasn't triggered yet. For example, interval 60 and delay 30 give a threshold of
                // 300, so an excursion starting at row 1 triggers on its fifth point (5 × 60 =
                // 300) and records that row's Time. With delay 0, COM-to-USB models can trigger on
                // row 0 itself, where a zero streak meets a zero threshold.
                if ((alarmCumulant * IntervalValue) >= (alarmDelay * 10) & !firstTimeAllow)
                {
                    firstTime = ((DateTime)row["Time"]);
                    alarmStatus = 1;
                    firstTimeAllow = true;
                }
            }
            //每种报警触发情况下报警次数只能增加一次
            if (!CountAddAllow)
            {
                // Unlike the totals, the event count also rises on row 0, so an excursion that
                // starts at the first record still counts as one event.
                alramCount = alramCount + 1;
                CountAddAllow = true;
            }
        }
        private DateTime earliestTime(DateTime[] DTArray)
        {
            // Seeds from the first non-zero entry, then keeps the minimum of the non-zero entries.
            // An all-zero array returns ZeroDateTime1.
            DateTime earliestTime = Default.ZeroDateTime1;
            for (int i = 0; i < DTArray.Length; i++)
            {
                if (DTArray[i] != Default.ZeroDateTime1)
                {
                    earliestTime = DTArray[i];
                    break;
                }
            }
            for (int i = 0; i < DTArray.Length; i++)
            {
                if (DTArray[i] != Default.ZeroDateTime1 && DTArray[i] < earliestTime)
                {
                    earliestTime = DTArray[i];
                }
            }
            return earliestTime;
        }
        private DateTime compareDateTime(DateTime DT1, DateTime DT2)
        {
            DateTime earliestTime;
            // Treats ZeroDateTime1 as missing: returns the other time when one is missing, the
            // earlier when both are set, and ZeroDateTime1 when neither is.
            if (DT1 == Default.ZeroDateTime1 && DT2 == Default.ZeroDateTime1)
            {
                earliestTime = Default.ZeroDateTime1;
            }
            else if (DT1 == Default.ZeroDateTime1)
            {
                earliestTime = DT2;
            }
            else if (DT2 == Default.ZeroDateTime1)
            {
                earliestTime = DT1;
            }
            else
            {
                if (DT1 < DT2)
                {
                    earliestTime = DT1;
                }
                else
                {
                    earliestTime = DT2;
                }
            }
            return earliestTime;
        }
        /// <summary>
        /// 时区小时和分钟转换成时间显示格式 如 -11:00
        /// </summary>
        /// <param name="hour">时区小时</param>
        /// <param name="min">时区分钟</param>
        public string UTC(int hour, int min)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("UTC ");
            // Hours above 12 are shown as the hour minus 24: 20 → −4 → "-04", which gives "UTC
            // -04:30" with minute 30. Hours 0-12 get an explicit "+": 5 → "+05". Minutes are
            // always two positive digits.
            if (hour > 12)
            {
                stringBuilder.Append((hour - 24).ToString("00"));
            }
            else
            {
                stringBuilder.Append("+" + hour.ToString("00"));
            }
            stringBuilder.Append(":");
            stringBuilder.Append(min.ToString("00"));

            return stringBuilder.ToString();
        }
        /// <summary>
        /// 时区描述关于的数字
        /// </summary>
        /// <param name="zone">时区描述</param>
        public int timeZoneSectionHour(string zone)
        {
            try
            {
                // Reads the three signed characters after "UTC ": "UTC -04:30" → "-04" → −4 → +24
                // → 20, which undoes UTC(). A string without "UTC", or one too short or not
                // numeric there, returns 0.
                if (zone.IndexOf("UTC") != -1)
                {
                    int hour = Convert.ToInt32(zone.Substring(4, 3));
                    if (hour < 0)
                        hour += 24;
                    return hour;
                }
                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        public int timeZoneSectionMin(string zone)
        {
            try
            {
                // Takes the two characters after the first colon: "UTC +05:45" → 45. A string with
                // no colon, or a failed parse, returns 0.
                if (zone.IndexOf(":") != -1)
                {
                    int seperate = zone.IndexOf(":");
                    return Convert.ToInt32(zone.Substring(seperate + 1, 2));
                }
                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        /// <summary>
        /// 定时启动世界标准时间
        /// </summary>
        public override DateTime TimingStartUniversal
        {
            get
            {
                // Starts from TimingStart, so an unmatched zone leaves the time unchanged. The
                // index comes from looking up TimeZoneDesc in dictTimeZone; for example, hour 8
                // and minute 0 → "UTC +08:00" → index 8 → 8 hours subtracted.
                DateTime timing = TimingStart;
                LocalTimeToUTC(Convert.ToInt32(GetTimeZoneValueOrDSC(0, TimeZoneDesc)), TimingStart, ref timing);
                return timing;
            }
        }
        /// <summary>
        /// 间隔调整最大小时
        /// </summary>
        public override int IntervalOptionMaxHour { get { return 11; } }
        /// <summary>
        /// 上限温度参数输入框不可用时的值
        /// </summary>
        public override float UnsedUpperSensor1 { get => base.UnsedUpperSensor1; set => base.UnsedUpperSensor1 = value; }
        /// <summary>
        /// 下限温度参数输入框不可用时的值
        /// </summary>
        public override float UnsedLowerSensor1 { get => base.UnsedLowerSensor1; set => base.UnsedLowerSensor1 = value; }
        /// <summary>
        /// 上限湿度参数输入框不可用时的值
        /// </summary>
        public override float UnsedUpperSensor2 { get => base.UnsedUpperSensor2; set => base.UnsedUpperSensor2 = value; }
        /// <summary>
        /// 下限湿度参数输入框不可用时的值
        /// </summary>
        public override float UnsedLowerSensor2 { get => base.UnsedLowerSensor2; set => base.UnsedLowerSensor2 = value; }
        /// <summary>
        /// 按键提示音
        /// </summary>
        public override string KeyToneAllowDesc { get => KeyToneAllowValue == 0 ? T._("禁止") : T._("允许"); }
        /// <summary>
        /// Only 禁止 stores 0; any other text, including an empty string, stores 1.
        /// </summary>
        public override void SetKeyToneAllow(string str)
        {
            KeyToneAllowValue = str == T._("禁止") ? 0 : 1;
        }
        /// <summary>
        /// 报警提示音
        /// </summary>
        public override List<string> AlarmToneAllowCollection
        {
            get
            {
                // The entries map to stored values 0, 3 and 10, not to their list positions.
                List<string> list = new List<string>();
                list.Add(T._("禁止"));
                list.Add(T._("3声"));
                list.Add(T._("10声"));
                return list;
            }
        }
        public override void SetAlarmToneAllow(string str)
        {
            // Unrecognised text falls back to 0, the same as 禁止.
            if (str == T._("禁止"))
            {
                AlarmToneAllowValue = 0;
            }
            else if (str == T._("3声"))
            {
                AlarmToneAllowValue = 3;
            }
            else if (str == T._("10声"))
            {
                AlarmToneAllowValue = 10;
            }
            else
                AlarmToneAllowValue = 0;
        }
        public override string AlarmToneAllowDesc
        {
            get
            {
                // Values other than 0, 3 and 10 read as 禁止.
                switch (AlarmToneAllowValue)
                {
                    case 0: return T._("禁止");
                    case 3: return T._("3声");
                    case 10: return T._("10声");
                }
                return T._("禁止");
            }
        }
        /// <summary>
        /// 提示音间隔
        /// </summary>
        public override List<string> AlarmToneInervalCollection
        {
            get
            {
                // Lists four of the six intervals the value can encode: 5M, 10M, 20M and 30M,
                // which are 1, 2, 4 and 6. 15M and 25M (3 and 5) are handled by
                // AlarmToneInervalDesc and SetAlarmToneInerval but aren't listed here.
                List<string> list = new List<string>();
                list.Add("5M");
                list.Add("10M");
                list.Add("20M");
                list.Add("30M");
                return list;
            }
        }
        public override string AlarmToneInervalDesc
        {
            get
            {
                // Value n means 5 × n minutes for n from 1 to 6; anything else reads as "5M".
                switch (AlarmToneInervalValue)
                {
                    case 1: return "5M";
                    case 2: return "10M";
                    case 3: return "15M";
                    case 4: return "20M";
                    case 5: return "25M";
                    case 6: return "30M";
                    default: return "5M";
                }
            }
        }
        public override void SetAlarmToneInerval(string str)
        {
            // The inverse of AlarmToneInervalDesc; unknown text stores 1, which is 5 minutes.
            switch (str)
            {
                case "5M":
                    AlarmToneInervalValue = 1;
                    break;
                case "10M":
                    AlarmToneInervalValue = 2;
                    break;
                case "15M":
                    AlarmToneInervalValue = 3;
                    break;
                case "20M":
                    AlarmToneInervalValue = 4;
                    break;
                case "25M":
                    AlarmToneInervalValue = 5;
                    break;
                case "30M":
                    AlarmToneInervalValue = 6;
                    break;
                default:
                    AlarmToneInervalValue = 1;
                    break;
            }
        }
        /// <summary>
        /// 缩短间隔时间
        /// </summary>
        public override string IntervalShortenedDesc
        {
            get
            {
                // 0 means off, and 1-5 are that many minutes ("1M" to "5M"); any other value reads
                // as 禁止.
                if (IntervalShortenedValue == 0)
                {
                    return T._("禁止");
                }
                else if (IntervalShortenedValue == 1)
                {
                    return "1M";
                }
                else if (IntervalShortenedValue == 2)
                {
                    return "2M";
                }
                else if (IntervalShortenedValue == 3)
                {
                    return "3M";
                }
                else if (IntervalShortenedValue == 4)
                {
                    return "4M";
                }
                else if (IntervalShortenedValue == 5)
                {
                    return "5M";
                }
                else
                {
                    return T._("禁止");
                }
            }
        }
        public override void SetIntervalShortened(string str)
        {
            // The inverse mapping; unknown text stores 0.
            if (str == T._("禁止"))
            {
                IntervalShortenedValue = 0;
            }
            else if (str == "1M")
            {
                IntervalShortenedValue = 1;
            }
            else if (str == "2M")
            {
                IntervalShortenedValue = 2;
            }
            else if (str == "3M")
            {
                IntervalShortenedValue = 3;
            }
            else if (str == "4M")
            {
                IntervalShortenedValue = 4;
            }
            else if (str == "5M")
            {
                IntervalShortenedValue = 5;
            }
            else
            {
                IntervalShortenedValue = 0;
            }
        }
        /// <summary>
        /// 开机待机时间
        /// </summary>
        public override string LightDesc { get => LightValue == 0 ? T._("禁止") : T._("允许"); }
        public override void SetLight(string str)
        {
            // Enabling stores 15, not 1; LightDesc treats any nonzero value as 允许.
            LightValue = str == T._("禁止") ? 0 : 15;
        }

        /// <summary>
        /// 开启Mark功能禁用删除按钮
        /// </summary>
        public override void SetMarkFuncValue(string str)
        {
            // The encoding is inverted: choosing 禁止 stores 1 and anything else stores 0, and
            // MarkFuncDesc reads 1 back as 禁止.
            MarkFuncValue = str == T._("禁止") ? 1 : 0;
        }
        public override string MarkFuncDesc
        {
            get => MarkFuncValue == 1 ? T._("禁止") : T._("允许");
        }

        //是否为RC-51黑色机
        public bool isRC51Black()
        {
            // Needs model 4116 or 4372 and firmware of at least 21, which FirmwareVersionDesc
            // shows as V2.1.
            if ((base.ModelValue == 4116 || base.ModelValue == 4372) && base.FirmwareVersionValue >= 21)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        //通过软件识别:温度型;
        public bool isTemLog20()
        {
            // True only for model 4116; ModelDesc pairs it with isRC51Black.
            return base.ModelValue == 4116;
        }
        //通过软件识别:温湿度型;
        public bool isTemLog20H()
        {
            // True only for model 4372.
            return base.ModelValue == 4372;
        }
        /// <summary>
        /// TEM ★
        /// </summary>
        /// <returns></returns>
        public bool isJalnoDorProduct()
        {
            // isRC51Black can be true only for 4116 or 4372, which the first two checks already
            // cover, so the result is true exactly for those two models whatever the firmware.
            if (isTemLog20() || isTemLog20H() || isRC51Black())
                return true;
            return false;
        }
        /// <summary>
        /// 是否为温度物流产品
        /// </summary>
        /// <returns></returns>
        public bool IsTlogProduct()
        {
            // Seventeen model codes. This is one route of CanUpdateFirmware and one part of
            // IsAlarmDelay24H.
            switch (ModelValue)
            {
                case 45072://TemLog100
                case 45073://TemLog100 V
                case 45074://TemLog100 ULT
                case 45075://TemLog100 ULT UART
                case 45216://TemLog100 LCD
                case 45472://TemLog110
                case 45984://TemLog100 LCD
                case 46240://TemLog110 LCD
                case 46496://TLog200
                case 46752://TLog200T
                case 47008://TemLog100 LCD Internal
                case 49313://TLog200 HT
                case 49569://TLog200 HTsd
                case 50081://TLog200 ULT
                case 50337://TLog200 ULTsd
                case 50593://TLog200T HT
                case 50849://TLog200T HTsd
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// 是否为logEt物流产品
        /// </summary>
        /// <returns></returns>
        public bool IsLogEtProduct()
        {
            // Fifteen model codes, one part of IsAlarmDelay24H.
            switch (ModelValue)
            {
                case 1://RC-4
                case 257://RC-4S
                case 513://RC-4HC
                case 12294://TEM 5PLUS
                case 12296://RC-12
                case 13064://EL-USB-RT-TEST
                case 13318://TEM 10X
                case 16392://RC-5 PLUS(S)
                case 16648://RC-5L
                case 16904://RC-5S
                case 17160://RC-12 PLUS/TemLog15
                case 17416://RC-4 PLUS
                case 17672://RC-4PS
                case 17928://RC-5T
                case 18184://RC-5P
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// 是否为RC-17设备
        /// </summary>
        /// <returns></returns>
        public bool IsRC17Product()
        {
            // The same pair the ModelValue setter handles in one case.
            switch (ModelValue)
            {
                case 17:
                case 4113:
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// 是否为GSP-8
        /// </summary>
        /// <returns></returns>
        public bool IsGSP8A()
        {
            // True only for model 53256, the code FixSensorType and SensorTypeTempCollection
            // single out.
            switch (ModelValue)
            {
                case 53256://GSP-8
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// 是否为5Plus
        /// </summary>
        /// <returns></returns>
        public bool Is5Plus()
        {
            // True only for model 12293.
            switch (ModelValue)
            {
                case 12293://TEM 5PLUS
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// 是否为5Plus且视频支持24小时报警延时
        /// </summary>
        /// <returns></returns>
        public bool Is5PlusNew()
        {
            // Model 12293 from firmware 40 on, shown as V4.0.
            return Is5Plus() && FirmwareVersionValue >= 40;
        }
        /// <summary>
        /// 报警延时是否为24小时
        /// </summary>
        public bool IsAlarmDelay24H
        {
            get
            {
                // True for any model in the listed groups; model 12293 counts only from firmware
                // 40.
                return IsTlogProduct() || IsLogEtProduct() || IsRC17Product() || IsGSP8A() || Is5PlusNew();
            }
        }
        //是否TL-100系列
        public bool IsTlog100Series()
        {
            // Looks up key 6 of DeviceSeriesModelMap; a missing key returns false rather than
            // throwing.
            if (!LanroVel.Consts.USB.DeviceSeriesModelMap.ContainsKey(6))
                return false;
            return LanroVel.Consts.USB.DeviceSeriesModelMap[6].Contains(ModelValue);
        }

        //是否TL-10系列
        public bool IsTlog10Series()
        {
            // Looks up key 5; a missing key returns false.
            if (!LanroVel.Consts.USB.DeviceSeriesModelMap.ContainsKey(5))
                return false;
            return LanroVel.Consts.USB.DeviceSeriesModelMap[5].Contains(ModelValue);
        }

        //是否LogEt5系列
        public bool IsLogEt5Series()
        {
            // Looks up key 7; a missing key returns false.
            if (!LanroVel.Consts.USB.DeviceSeriesModelMap.ContainsKey(7))
                return false;
            return LanroVel.Consts.USB.DeviceSeriesModelMap[7].Contains(ModelValue);
        }

        //是否RC-17系列
        public bool IsRC17Series()
        {
            // Looks up key 4; a missing key returns false.
            if (!LanroVel.Consts.USB.DeviceSeriesModelMap.ContainsKey(4))
                return false;
            return LanroVel.Consts.USB.DeviceSeriesModelMap[4].Contains(ModelValue);
        }

        //是否LogEt8系列
        public bool IsLogEt8Series()
        {
            // Looks up key 0; a missing key returns false.
            if (!LanroVel.Consts.USB.DeviceSeriesModelMap.ContainsKey(0))
                return false;
            return LanroVel.Consts.USB.DeviceSeriesModelMap[0].Contains(ModelValue);
        }

        //是否LogEt8系列小组1
        public bool IsLogEt8Series_1()
        {
            // The && stops before the indexer when key 1 is missing.
            return LanroVel.Consts.USB.DeviceSeriesModelMap.ContainsKey(1) && LanroVel.Consts.USB.DeviceSeriesModelMap[1].Contains(ModelValue);
        }
        //是否LogEt8系列小组2
        public bool IsLogEt8Series_2()
        {
            // The same guarded lookup for key 2.
            return LanroVel.Consts.USB.DeviceSeriesModelMap.ContainsKey(2) && LanroVel.Consts.USB.DeviceSeriesModelMap[2].Contains(ModelValue);
        }
        //是否LogEt8系列小组3
        public bool IsLogEt8Series_3()
        {
            // The same guarded lookup for key 3.
            return LanroVel.Consts.USB.DeviceSeriesModelMap.ContainsKey(3) && LanroVel.Consts.USB.DeviceSeriesModelMap[3].Contains(ModelValue);
        }

        //设备是否支持升级
        public bool CanUpdateFirmware()
        {
            //TL-10系列：TemLog100、TemLog110、TemLog200
            //RC-17系列: RTL-600、RTL-900、RCW800-T
            //LogEt5系列：RC-5T、TemLog15、TemPro15
            //LogEt8系列: RC-4、 RC-4HC、RC-4PS、RC-5、RC-5L、RC-5P、RC-5S、RC-12 系列、EL-USB-RT-2-12-TEST

            if ((ProtocolVersion >= 51 && (IsTlogProduct() || IsLogEt5Series())) ||
                (IsLogEt8Series() && FirmwareVersionValue > 18 && ModelValue != 12296 && ModelValue != 17160) || //RC-12、RC-12PLUS静默升级由产品人员产控
                (ProtocolVersion >= 54 && SupporUpdateFirmware))
                return true;
            // Reached when none of the three routes applies: protocol 51 or later with a
            // TemLog/TLog or LogEt5 model; a LogEt8 model above firmware 18 other than 12296 and
            // 17160; or protocol 54 or later with SupporUpdateFirmware set.
            return false;
        }
        /// <summary>
        /// 固件包型号是否与设备匹配
        /// </summary>
        /// <param name="pkgModelValue"></param>
        /// <returns></returns>
        public bool IsFirmwareMatch(int pkgModelValue)
        {
            //TL-10系列：TemLog100、TemLog110、TemLog200、TemLog200 dt800ED
            if (IsTlog10Series())
            {
                // A TL-10 device accepts any package model in the same map entry (key 5). This
                // test comes before the TL-100 one, so a model in both entries follows this rule.
                return LanroVel.Consts.USB.DeviceSeriesModelMap[5].Contains(pkgModelValue);
            }
            else if (IsTlog100Series())
            {
                // A TL-100 device is matched by firmware band: 23-29 needs package 49313, up to 20
                // or from 30 needs 45216, and 21-22 matches nothing. For example, firmware 25
                // accepts only 49313.
                if (FirmwareVersionValue >= 23 && FirmwareVersionValue < 30)
                {
                    return pkgModelValue == 49313;//TLog200 HT
                }
                else if (FirmwareVersionValue <= 20 || FirmwareVersionValue >= 30)
                {
                    return pkgModelValue == 45216;//TemLog100
                }
                else
                {
                    return false;
                }
            }
            else if (IsRC17Series())
            {
                // An RC-17 device accepts any package model in key 4.
                return LanroVel.Consts.USB.DeviceSeriesModelMap[4].Contains(pkgModelValue);
            }
            else if (IsLogEt8Series())
            {
                // A LogEt8 device needs a subgroup: group 1 counts only from firmware 30, then
                // groups 2 and 3 are tried, each tied to one package model. A device that fits
                // none of the three returns false.
                if (IsLogEt8Series_1() && FirmwareVersionValue >= 30)//RTL5.0，2.5.0以上微信
                {
                    return pkgModelValue == 16392;//RC-5 plus
                }
                else if (IsLogEt8Series_2())
                {
                    return pkgModelValue == 16904;//RC-5S
                }
                else if (IsLogEt8Series_3())
                {
                    return pkgModelValue == 17416;//RC-4Plus
                }
                else
                {
                    return false;
                }
            }
            else if (IsLogEt5Series())
            {
                // A LogEt5 device accepts any package model in key 7.
                return LanroVel.Consts.USB.DeviceSeriesModelMap[7].Contains(pkgModelValue);
            }
            else
            {
                // Any other device needs the package model to equal its own.
                return ModelValue == pkgModelValue;
            }
        }
        /// <summary>
        /// 是否定制化设备
        /// </summary>
        /// <returns></returns>
        public bool IsCustomized()
        {
            // ProductProperty below 2 never counts as customized; from 2 up, only 12293 and
            // 45072-45075 do.
            if (ProductProperty < 2)
            {
                return false;
            }
            else
            {
                switch (ModelValue)
                {
                    case 12293://TEM 5PLUS
                    case 45072://TemLog100
                    case 45073://TemLog100
                    case 45074://TemLog100
                    case 45075://TemLog100
                        return true;
                    default:
                        return false;
                }
            }
        }
        /// <summary>
        /// 是否检测延时时间
        /// </summary>
        /// <returns></returns>
        public bool IsCheckDelayTime()
        {
            // Fifteen codes. These are the models whose ModelValue case sets DelayTimeMaxValue to
            // the 12-hour value, apart from 12289 and 12290.
            switch (ModelValue)
            {
                case 17:
                case 18:
                case 19:
                case 21:
                case 51:
                case 55:
                case 267:
                case 307:
                case 4101:
                case 4113:
                case 4116:
                case 4372:
                case 8243:
                case 8499:
                case 12293://Tem5Plus
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// GSP-8专传感器逻辑特殊,固件更改像logEt8那样
        /// </summary>
        public void FixSensorType()
        {
            // Only GSP-8 with sensor type 2 (外置凝胶瓶) changes anything: humidity alarm off and
            // SensorNumberValue 1. Other sensor types keep the 0 and true the ModelValue setter
            // gave, and assigning ModelValue again restores them.
            if (IsGSP8A())
            {
                if (SensorTypeValue == 2)
                {
                    Sensor2AlarmAviable = false;
                    SensorNumberValue = 1;
                }
            }
        }
        /// <summary>
        /// RCL等USB兼容COM芯片机型时间处理,字符串处理与传入的strParameters 86,87位相关
        /// </summary>
        public override bool IsConvertCOMToUSB()
        {
            // Models 64, 65 and 80. For these, DelayTimeDSC uses its tenths format, AlarmPar can
            // trigger on row 0, and SetStorageModel writes a value.
            switch (ModelValue)
            {
                case 64://RCL-300AT
                case 65://RCL-300AE
                case 80://RCL-300AE
                    return true;
                default:
                    return false;
            }
        }
        #region 协议数据不与Ini统一的处理
        public override string expectStopTime
        {
            get
            {
                string Time = base.expectStopTime;
                // The result depends on DeviceStateValue, and reading it also writes
                // LoggerStartTimeValue (state 4) and RealStopTimeDesc (states 4, 5 and 7). Other
                // states return the base value.
                switch (DeviceStateValue)
                {
                    case 4:
                        LoggerStartTimeValue = Default.ZeroDateTime1;
                        Time = T._("未启动");
                        RealStopTimeDesc = T._("未启动");
                        break;
                    case 7:
                        {
                            DateTime DT = LoggerStartTimeValue;
                            // Full memory is reached capacity − 1 intervals after the start; for
                            // example, 32000 points at 60 give 31999 × 60 = 1,919,940 seconds,
                            // about 22.2 days.
                            DT = DT.AddSeconds((DevicerCapacityMax - 1) * IntervalValue);
                            Time = DT.ToString(Default.DateTimeFormat);
                            RealStopTimeDesc = T._("只有在记录状态下才可停止记录");
                            break;
                        }
                    case 9:
                        {
                            DateTime DT = LoggerStartTimeValue;
                            // State 9 uses the same capacity-based time as recording but leaves
                            // RealStopTimeDesc alone.
                            DT = DT.AddSeconds((DevicerCapacityMax - 1) * IntervalValue);
                            Time = DT.ToString(Default.DateTimeFormat);
                            break;
                        }
                    case 5:
                        {
                            DateTime DT = LoggerStartTimeValue;
                            // A delayed start adds DelayTimeValue × 10 seconds on top; for
                            // example, 360 adds 3600.
                            DT = DT.AddSeconds((DevicerCapacityMax - 1) * IntervalValue + Convert.ToSingle(DelayTimeValue) * 10);
                            Time = DT.ToString(Default.DateTimeFormat);
                            RealStopTimeDesc = T._("未启动");
                            break;
                        }
                }
                // StroageModelValue 19, which SetStorageModel stores for 循环存储 on COM-to-USB
                // models, returns an empty string instead of a stop time.
                return StroageModelValue == 19 ? "" : Time;
            }
        }

        public override void SetStorageModel(string Desc)
        {
            // Only COM-to-USB models store a value: 循环存储 gives 19 and anything else gives 49.
            // Other models ignore the call.
            if (IsConvertCOMToUSB())
            {
                StroageModelValue = Desc == T._("循环存储") ? 19 : 49;
            }
        }
        /// <summary>
        /// 设备是否支持TL100静默升级至2.0（仅1.0与1.5）
        /// </summary>
        /// <returns></returns>
        public bool IsTlog100v15to20 { get => ModelValue == 45216 && FirmwareVersionValue >= 15 && FirmwareVersionValue < 20; }
        /// <summary>
        /// 能否静默升级
        /// </summary>
        public bool CanSilentUpgrade
        {
            get
            {
                // Both sides are evaluated (&). True only for model 45216 on firmware 15-19 that
                // also passes CanUpdateFirmware.
                return CanUpdateFirmware() & IsTlog100v15to20;
            }
        }
        /// <summary>
        /// 能否静默设置参数
        /// </summary>
        /// <returns></returns>
        public override bool CanSeilentSetParameter
        {
            // Compares against the parameters last set through Monitor.CUSB. Those must exist and
            // must have been silently upgradable, and this device must have the same model and
            // serial, with the earlier parameters in the firmware 15-19 band and this device now
            // on firmware 20.
            get
            {
                //升级型号上次设置监控的设备一致，才允许静默设置
                if (Monitor.CUSB.LastSetParameters == null)
                {
                    return false;
                }
                //不能静默升级
                if (!Monitor.CUSB.LastSetParameters.CanSilentUpgrade)
                {
                    return false;
                }
                bool canSetParam = Monitor.CUSB.LastSetParameters.ModelValue == ModelValue
                    && Monitor.CUSB.LastSetParameters.SerialNum == SerialNum
                    && Monitor.CUSB.LastSetParameters.IsTlog100v15to20
                    && FirmwareVersionValue == 20;//升级之后的固件
                return canSetParam;
            }
        }
        #endregion

        /// <summary>
        /// 能否下载影子数据
        /// </summary>
        /// <returns></returns>
        public bool CanDownloadShadowRecords()
        {
            //不支持影子数据时禁止开启允许开启影子下载开关
            if (!shadowAvailable) return false;
            //Weldania Pro 设备需要移除导出记录点数与影子数量相等判定
            if (IsWeldaniaProProduct())
            {
                // Weldania Pro models (12289/12290) need only shadow records; other models also
                // need at least one downloaded record.
                return ShadowNumber > 0;
            }
            else
            {
                return RecordsNumberActual > 0 && ShadowNumber > 0;
            }
        }
        /// <summary>
        /// 是否为weldania pro产品
        /// </summary>
        /// <returns></returns>
        public bool IsWeldaniaProProduct()
        {
            // 12289 and 12290, the pair the ModelValue setter and SetSerialNum handle as one case;
            // IsWeldaniaPro accepts only 12289.
            switch (ModelValue)
            {
                case 12289:
                case 12290:
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// 是否为weldaniapro产品(TemLog5+)
        /// </summary>
        /// <returns></returns>
        public bool IsWeldaniaPro()
        {
            // Only 12289 qualifies; the ModelValue setter adds this result to IsCompatible.
            switch (ModelValue)
            {
                case 12289:
                    return true;
                default:
                    return false;
            }
        }
    }
}
