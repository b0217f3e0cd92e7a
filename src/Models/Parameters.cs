/*
 * Holds one logger's state as plain settable properties, so that DataFactory.ParseParameter can
 * fill it block by block and GetListForSet, ListToDataTable and ReasonableTimeValueParse can read
 * it back. Each alarm and statistics array starts with three entries, but ParseParameter replaces
 * those it sets with new arrays instead of filling these in place. IsNAData, ValueDSC and TimeDSC
 * turn the no-value markers into N/A for the display properties. Anything that needs a model's
 * rules, such as descriptions, option lists and setters taking display text, is left abstract or
 * virtual for the subclass.
 */
using LanroVel.Consts;
using System;
using System.Collections.Generic;
using System.Data;

namespace LanroVel.Models
{
    /// <summary>
    /// What every logger's parameters hold, whatever its protocol: the settings read from the
    /// device, the records downloaded, and the statistics worked out from them. USBParameters
    /// fills in the model rules; members it reads through base keep their value here. Alarm
    /// arrays hold one entry per level (3).
    /// </summary>
    [Serializable]
    public abstract class Parameters
    {
        /// <summary>
        /// GetListForSet sends a sixth settings packet (block 6) only when this is 22 or more.
        /// ParseParameter sets it, together with FirmwareVersionValue, before ModelValue.
        /// </summary>
        public int ProtocolVersion { get; set; }
        public int FirmwareVersionValue { get; set; }
        public bool IsCompatible { get; set; }
        public int ProductProperty { get; set; }
        public string CustomModelDesc { get; set; }
        public int DeviceProtocolMode { get; set; }
        public int DeviceWorkMode { get; set; }
        public bool Template { get; set; }
        public int DeviceStateValue { get; set; }
        public DateTime DeviceTime { get; set; }
        public DateTime ConfigurationTime { get; set; }
        /// <summary>
        /// Only used for a timed start (StartModelValue 2). GetListForSet then returns no packets
        /// and code 2 if this is earlier than the logger's time. The time is written as seconds
        /// since 1970, and any time at or before 1970-01-01 is sent as 0.
        /// </summary>
        public DateTime TimingStart { get; set; }
        public DateTime LoggerStartTimeValue { get; set; }
        /// <summary>
        /// Counted in the logger's 10-second units, not in seconds. It is sent as a 2-byte field at
        /// block 1 [15].
        /// </summary>
        public int DelayTimeValue { get; set; }
        public int TimeZoneHour { get; set; }
        public int TimeZoneMintue { get; set; }
        public int SensorNumberValue { get; set; }
        /// <summary>
        /// False makes ListToDataTable store DBNull in Value2, and makes ReasonableTimeValueParse
        /// skip humidity and leave that result at -1.
        /// </summary>
        public bool Sensor2AlarmAviable { get; set; }
        public int SensorTypeValue { get; set; }
        /// <summary>
        /// Per the protocol, mode 0 starts recording as soon as the last settings packet arrives,
        /// and any other mode waits (state 4).
        /// </summary>
        public int StartModelValue { get; set; }
        public int StroageModelValue { get; set; }
        public int PdfLanguageValue { get; set; }
        /// <summary>
        /// Sent in tenths through Math.Round, which rounds halves to even: 0.25 becomes 2.5 and is
        /// sent as 2 (0.2), while 0.35 is sent as 4.
        /// </summary>
        public float RegulateTValue { get; set; }
        public float RegulateHValue { get; set; }
        public float RegulateRangeMinTemp { get; set; }
        public float RegulateRangeMaxTemp { get; set; }
        public float RegulateIncrementTemp { get; set; }
        public float MeasureRangeTempLowerC { get; set; }
        public float MeasureRangeTempUpperC { get; set; }
        /// <summary>
        /// Derived from the Celsius bounds and never stored: an upper bound of 85 °C gives 85 × 1.8
        /// + 32 = 185 °F.
        /// </summary>
        public float MeasureRangeTempLowerF => MeasureRangeTempLowerC * 1.8f + 32;
        public float MeasureRangeTempUpperF => MeasureRangeTempUpperC * 1.8f + 32;
        public float AlarmRangeMinTemp { get; set; }
        public float AlarmRangeMaxTemp { get; set; }
        public float AlarmRangeMinHumi { get; set; }
        /// <summary>
        /// Starts at 100, while the other alarm ranges start at 0.
        /// </summary>
        public float AlarmRangeMaxHumi { get; set; } = 100;
        /// <summary>
        /// Entry 0 holds the level 1 limits. ReasonableTimeValueParse counts a reading as within
        /// limits when it lies between entry 0 of the lower and upper arrays, both ends included.
        /// Values travel as tenths, so 23.5 is sent as 235.
        /// </summary>
        public float[] UpperLimitTempValue { get; set; } = new float[3];
        public float[] LowerLimitTempValue { get; set; } = new float[3];
        public int[] AlarmTypeUpperTempValue { get; set; } = new int[3];
        public int[] AlarmTypeLowerTempValue { get; set; } = new int[3];
        public int[] AlarmTypeUpperHumiValue { get; set; } = new int[3];
        public int[] AlarmTypeLowerHumiValue { get; set; } = new int[3];
        public int[] AlarmDelayUpperTempValue { get; set; } = new int[3];
        public int[] AlarmDelayLowerTempValue { get; set; } = new int[3];
        public int[] AlarmDelayUpperHumiValue { get; set; } = new int[3];
        public int[] AlarmDelayLowerHumiValue { get; set; } = new int[3];
        public bool[] AlarmLowerViableTemp { get; set; } = new bool[3];
        public bool[] AlarmUpperViableHumi { get; set; } = new bool[3];
        public bool[] AlarmLowerViableHumi { get; set; } = new bool[3];
        /// <summary>
        /// Unless this is true, ReasonableTimeValueParse leaves the temperature time at -1, even
        /// when records exist.
        /// </summary>
        public bool IdealRegionViableTemp { get; set; }
        public bool IdealRegionViableHumi { get; set; }
        public int[] TempAlarmUpperSelectState { get; set; } = new int[3];
        public int[] TempAlarmLowerSelectState { get; set; } = new int[3];
        public int[] HumiAlarmUpperSelectState { get; set; } = new int[3];
        public int[] HumiAlarmLowerSelectState { get; set; } = new int[3];
        /// <summary>
        /// One byte per level, copied from the statistics block (block 8 [18] for upper, [21] for
        /// lower). Block 9 gives the humidity counterparts.
        /// </summary>
        public int[] AlarmStatusUpTempValue { get; set; } = new int[3];
        public int[] AlarmStatusDownTempValue { get; set; } = new int[3];
        public int[] AlarmStatusUpHumiValue { get; set; } = new int[3];
        public int[] AlarmStatusDownHumiValue { get; set; } = new int[3];
        public int[] AlarmEventUpTemp { get; set; } = new int[3];
        public int[] AlarmEventDownTemp { get; set; } = new int[3];
        public int[] AlarmEventUpHumi { get; set; } = new int[3];
        public int[] AlarmEventDwonHumi { get; set; } = new int[3];
        /// <summary>
        /// Seconds spent over the upper limit (or under the lower limit) at each level, read as
        /// three Int32 values from block 8 or 9.
        /// </summary>
        public int[] TotalTimeUpTempValue { get; set; } = new int[3];
        public int[] TotalTimeDownTempValue { get; set; } = new int[3];
        public int[] TotalTimeUpHumiValue { get; set; } = new int[3];
        public int[] TotalTimeDownHumiValue { get; set; } = new int[3];
        /// <summary>
        /// ParseParameter reads this from the logger (block 8 [14]). ReasonableTimeValueParse
        /// instead returns rows within limits × IntervalValue: for example, 120 rows at a 60 s
        /// interval give 7200.
        /// </summary>
        public int ReasonableTimeTempValue { get; set; }
        public int ReasonableTimeHumiValue { get; set; }
        public int BatteryValue { get; set; }
        public int StopModeActualValue { get; set; }
        public int StopModeSetByButtonValue { get; set; }
        public int StopModeSetBySoftwareValue { get; set; }
        public string RealStopTimeDesc { get; set; }
        public int DisplayTimeValue { get; set; }
        public int AllowCycleValue { get; set; }
        public int CsvAllowValue { get; set; }
        public int PasswordAllowValue { get; set; }
        public int PauseAllowValue { get; set; }
        public int RepeatedlyStartValue { get; set; }
        public int TemporaryPdfValue { get; set; }
        public int IlluminationValue { get; set; }
        public int IntervalShortenedValue { get; set; }
        public int KeyToneAllowValue { get; set; }
        public int LightValue { get; set; }
        public int MarkFuncValue { get; set; }
        public int AlarmToneAllowValue { get; set; }
        public int AlarmToneInervalValue { get; set; }
        public bool AllowCycleAvailable { get; set; }
        public bool AlarmToneAllowAvailable { get; set; }
        public bool AlarmToneInervalAvailable { get; set; }
        public bool ButtonStopAllowAvailable { get; set; }
        public bool DeviceNameSetAvailable { get; set; }
        public bool DispalyTimeAvailable { get; set; }
        public bool IlluminationAviable { get; set; }
        public bool IntervalShortenedAvailable { get; set; }
        public bool KeyToneAllowAvailable { get; set; }
        public bool LEDFlashingAvailable { get; set; }
        public bool LightAvailable { get; set; }
        public bool MarkFuncAvailable { get; set; }
        public bool MKTAvailable { get; set; }
        public bool RegulateHAvailable { get; set; }
        public bool RepeatedlyStartAvailable { get; set; }
        public bool SensorSetAvailable { get; set; }
        public bool StartModelAvailable { get; set; }
        public bool StopModeActualAvailable { get; set; }
        public bool StopModeSetAvailable { get; set; }
        public bool StroageModelAvailable { get; set; }
        public bool TimeZoneAvailable { get; set; }
        public bool TravelNumAvailable { get; set; }
        public bool SupporUpdateFirmware { get; set; }
        public bool shadowAvailable { get; set; }
        public string TravelDesc { get; set; }
        public bool IsDownloadShadowData { get; set; }
        /// <summary>
        /// The record count from block 0 [28]. ShadowNumber comes from [32]; shadow records are
        /// numbered after the normal ones.
        /// </summary>
        public int RecordsNumberActual { get; set; }
        public int ShadowNumber { get; set; }
        public int RecordCount { get; set; }
        /// <summary>
        /// Each instance starts with its own empty table with the columns Id, Time, Value1 and
        /// Value2. ListToDataTable builds a new table rather than adding rows to this one.
        /// </summary>
        public DataTable RecordDT { get; set; } = Consts.Public.CreateTable();
        /// <summary>
        /// ListToDataTable clears this list and then adds each record whose flags byte is not zero.
        /// Mark is bit 0 and Pause is bit 1, so flags 3 give Mark 1 and Pause 1.
        /// </summary>
        public List<Record> MarkRecordList { get; set; } = new List<Record>();
        public List<string> MarkRecord { get; set; } = new List<string>();
        public int MarkCountAvailable { get; set; }
        /// <summary>
        /// Decoded from signed tenths: a raw value of 235 gives 23.5, and -1 gives -0.1.
        /// </summary>
        public float MaxTemValue { get; set; }
        public float MinTemValue { get; set; }
        public float AverageTemValue { get; set; }
        public float MaxHumiValue { get; set; }
        public float MinHumiValue { get; set; }
        public float AverageHumiValue { get; set; }
        public float MKTValue { get; set; }
        /// <summary>
        /// A raw time of 0 decodes to 1970-01-01, which equals Default.ZeroDateTime1, so TimeDSC
        /// shows it as N/A.
        /// </summary>
        public DateTime FirstRecordTimeValue { get; set; }
        public DateTime LastRecordTimeValue { get; set; }
        public DateTime FirstTiggeredTempValue { get; set; }
        public DateTime FirstTiggeredHumiValue { get; set; }
        public string ElapsedTimeDesc { get; set; }

        /// <summary>
        /// A statistic with no valid value: the error marker, NaN from an average over no valid
        /// row, or the -800/800 start values that CalculateParameters leaves when no row counted.
        /// </summary>
        public bool IsNAData(float value)
        {
            // float.IsNaN is needed because NaN never compares equal to itself. The other tests
            // are exact: a value of 799.9 is shown, while 800.0 is not.
            return float.IsNaN(value) || value == Default.ErrorValueSoftware || value == -800 || value == 800;
        }

        private string ValueDSC(float value)
        {
            // Uses the "0.0" format in the current culture, so 23.46 prints as "23.5" and the
            // decimal separator follows the culture.
            return IsNAData(value) ? Default.NotApplicable : value.ToString(Default.OneDecimalPoint);
        }

        private string TimeDSC(DateTime time)
        {
            // Only an exact match with 1970-01-01 00:00:00 counts as unset. One second later
            // prints as a normal time.
            return time == Default.ZeroDateTime1 ? Default.NotApplicable : time.ToString(Default.DateTimeFormat);
        }

        public string MaxTemDSC => ValueDSC(MaxTemValue);
        public string MinTemDSC => ValueDSC(MinTemValue);
        public string AverageTemDSC => ValueDSC(AverageTemValue);
        public string MaxHumiDSC => ValueDSC(MaxHumiValue);
        public string MinHumiDSC => ValueDSC(MinHumiValue);
        public string AverageHumiDSC => ValueDSC(AverageHumiValue);
        /// <summary>
        /// Unlike the other statistics, this adds the static Public.Sensor1Unit, giving for example
        /// "25.3°C". The unit is the current value of that field, not this logger's unit code.
        /// </summary>
        public string MKTDSC => IsNAData(MKTValue) ? Default.NotApplicable : MKTValue.ToString(Default.OneDecimalPoint) + Public.Sensor1Unit;
        public string FirstRecordTimeDSC => TimeDSC(FirstRecordTimeValue);
        public string LastRecordTIimeDSC => TimeDSC(LastRecordTimeValue);
        public string LoggerStartTimeDSC => TimeDSC(LoggerStartTimeValue);
        public string FirstTiggeredTempDSC => TimeDSC(FirstTiggeredTempValue);
        public string FirstTiggeredHumiDSC => TimeDSC(FirstTiggeredHumiValue);

        public abstract string TimeZoneDesc { get; }
        public abstract void UTCToLocalTime(int timeZone, DateTime originalTime, ref DateTime laterTime);
        public abstract void LocalTimeToUTC(int timeZone, DateTime originalTime, ref DateTime conversionTime);
        public abstract string ModelDesc { get; }
        /// <summary>
        /// ParseParameter sets this after ProtocolVersion and FirmwareVersionValue, so any override
        /// that depends on them must keep that order.
        /// </summary>
        public virtual int ModelValue { get; set; }
        public virtual string[] TotalTimeUpTempDesc { get; set; } = new string[3];
        public virtual string[] TotalTimeDownTempDesc { get; set; } = new string[3];
        public virtual string[] TotalTimeUpHumiDesc { get; set; } = new string[3];
        public virtual string[] TotalTimeDownHumiDesc { get; set; } = new string[3];
        public abstract string FirmwareVersionDesc { get; }
        public virtual string SerialNum { get; set; }
        /// <summary>
        /// ParseParameter passes the 12 ASCII bytes at block 0 [7] and ignores the returned flag.
        /// </summary>
        public abstract bool SetSerialNum(string serial);
        /// <summary>
        /// Holds a MeasureUnit code (0 Celsius, 1 Fahrenheit), copied from block 4 [14] and written
        /// back at the same offset. In ParseParameter it has to stay after SensorTypeValue.
        /// </summary>
        public virtual int SensorTempUnitVAL { get; set; }
        public abstract string Sensor1TempUnitDesc { get; }
        public abstract List<string> TimeZoneCollection { get; }
        public abstract string StartModelDesc { get; }
        public abstract List<string> StartModelCollection { get; }
        public abstract string AllowCycleDesc { get; }
        public abstract List<string> AllowCycleCollection { get; }
        public abstract void SetAllowCycle(string cycle);
        public virtual string[] AlarmStatusUpTempDesc { get; set; } = new string[3];
        public virtual string[] AlarmStatusDownTempDesc { get; set; } = new string[3];
        public virtual string[] AlarmStatusUpHumiDesc { get; set; } = new string[3];
        public virtual string[] AlarmStatusDownHumiDesc { get; set; } = new string[3];
        public virtual string ReasonableTimeTempDSC { get; set; }
        public virtual string ReasonableTimeHumiDSC { get; set; }
        /// <summary>
        /// Recording interval in seconds, sent as a 4-byte field at block 1 [6].
        /// ReasonableTimeValueParse multiplies its row counts by it.
        /// </summary>
        public virtual int IntervalValue { get; set; }
        public abstract string IntervalDesc { get; }
        public virtual int DevicerCapacityMax { get; set; }
        public abstract string RepeatedlyStartDesc { get; }
        public abstract string IlluminationDesc { get; }
        public abstract void SetIllumination(string Desc);
        public abstract List<string> RepeatedlyStartCollection { get; }
        public abstract string PauseAllowDesc { get; }
        public abstract List<string> PauseAllowCollection { get; }
        public abstract string PasswordAllowDesc { get; }
        public abstract string CsvAllowDesc { get; }
        /// <summary>
        /// Virtual, unlike the temperature limits. DataFactory reads and writes entries 0 to 2 as
        /// tenths, through block 3 when reading and through the third settings packet when writing.
        /// </summary>
        public virtual float[] UpperLimitHumiValue { get; set; } = new float[3];
        public virtual float[] LowerLimitHumiValue { get; set; } = new float[3];
        public abstract string SensorTypeTempDesc { get; }
        public abstract List<string> SensorTypeTempCollection { get; }
        /// <summary>
        /// One byte, copied from block 2 [2] and written back as the first byte of the alarm
        /// packet's data.
        /// </summary>
        public virtual int AlarmModeTempValue { get; set; }
        public abstract string[] UpperLimitTempDSC { get; }
        public abstract string[] LowerLimitTempDSC { get; }
        public abstract string[] UpperLimitHumiDSC { get; }
        public abstract string[] LowerLimitHumiDSC { get; }
        public abstract string AlarmModeTempDesc { get; }
        public virtual List<int> AlarmModeTempCollection { get; set; } = new List<int>();
        /// <summary>
        /// Sets which alarm levels are in use from the alarm mode and limits. The rules are the
        /// model's own (USBParameters); every parameter kind shares none beyond them.
        /// </summary>
        public virtual void SetAlarmParStatus()
        {
        }
        /// <summary>
        /// Declared virtual, unlike the other upper and lower alarm-use flags above.
        /// </summary>
        public virtual bool[] AlarmUpperViableTemp { get; set; } = new bool[3];
        public abstract string[] AlarmTypeUpperTempDesc { get; }
        public abstract string[] AlarmTypeLowerTempDesc { get; }
        public abstract string[] AlarmTypeUpperHumiDesc { get; }
        public abstract string[] AlarmTypeLowerHumiDesc { get; }
        public abstract List<string> AlarmTypeDescCollection { get; }
        public abstract string DeviceStateDesc { get; }
        public abstract bool DeviceStatusStopped { get; }
        public virtual int DeviceAlarmStatusValue { get; set; }
        public abstract string BatteryDesc { get; }
        public abstract string StroageModelDesc { get; }
        public abstract List<string> StroageModelCollection { get; }
        public abstract void SetStopByButton(bool value);
        public abstract string StopModeActualDesc { get; }
        public abstract string StopModeSetDesc { get; }
        public abstract string TemporaryPdfDesc { get; }
        public abstract List<string> TemporaryPdfCollection { get; }
        public abstract string DisplayTimeDesc { get; }
        public abstract List<string> DisplayTimeCollection { get; }
        public abstract void SetDisplayTime(string Desc);
        public abstract bool SetTempUnit(string Desc);
        public abstract void SetSensorType(string Desc);
        public abstract void SetPauseAllow(string Desc);
        public abstract void SetTemporaryPdf(string Desc);
        public abstract void SetStartMode(string Desc);
        public abstract void SetRepeatedlyStart(string Desc);
        public abstract string PdfLanguageDesc { get; }
        public abstract List<string> PdfLanguageCollection { get; }
        public abstract void SetPdfLanguage(string language);
        public virtual bool PdfLanguageAvailable { get; set; }
        public abstract void SetButtonStopAllow(string Desc);
        public abstract void SetRegulateTValue(float value);
        public abstract void SetRegulateHValue(float value);
        public virtual string DelayTimeDSC { get; set; }
        public abstract string ButtonStopAllowDesc { get; }
        public abstract string[] AlarmDelayUpperTempDesc { get; }
        public abstract string[] AlarmDelayLowerTempDesc { get; }
        public abstract string[] AlarmDelayUpperHumiDesc { get; }
        public abstract string[] AlarmDelayLowerHumiDesc { get; }
        /// <summary>
        /// The subclass sets the measuring and alarm ranges here according to the sensor type, so
        /// SensorTypeValue must already be set when this runs.
        /// </summary>
        public abstract void ModifyParameterRang();
        public abstract bool AlarmLegitimacyTemp(float[] UP, float[] Down, int upNumber, int downNumber);
        public abstract bool AlarmLegitimacyHumi(float UP, float Down);
        /// <summary>
        /// Works out the statistics from the downloaded records. It is the source of the ±800
        /// leftovers that IsNAData treats as no value.
        /// </summary>
        public abstract bool CalculateParameters();
        public abstract DateTime TimingStartUniversal { get; }
        public abstract int IntervalOptionMaxHour { get; }
        /// <summary>
        /// Public.UnsedUpperSensor1 and Public.UnsedLowerSensor1 only forward to this pair.
        /// </summary>
        public virtual float UnsedUpperSensor1 { get; set; }
        public virtual float UnsedLowerSensor1 { get; set; }
        public virtual float UnsedUpperSensor2 { get; set; }
        public virtual float UnsedLowerSensor2 { get; set; }
        public abstract string KeyToneAllowDesc { get; }
        public abstract void SetKeyToneAllow(string str);
        public abstract List<string> AlarmToneAllowCollection { get; }
        public abstract void SetAlarmToneAllow(string str);
        public abstract string AlarmToneAllowDesc { get; }
        public abstract List<string> AlarmToneInervalCollection { get; }
        public abstract string AlarmToneInervalDesc { get; }
        public abstract void SetAlarmToneInerval(string str);
        public abstract string IntervalShortenedDesc { get; }
        public abstract void SetIntervalShortened(string str);
        public abstract string LightDesc { get; }
        public abstract void SetLight(string str);
        public abstract void SetMarkFuncValue(string str);
        public abstract string MarkFuncDesc { get; }
        public abstract bool IsConvertCOMToUSB();
        public virtual string expectStopTime { get; set; }
        public abstract void SetStorageModel(string Desc);
        public abstract bool CanSeilentSetParameter { get; }
    }
}
