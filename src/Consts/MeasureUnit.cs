namespace LanroVel.Consts
{
    /// <summary>
    /// Temperature unit codes as SensorTempUnitVAL holds them.
    /// </summary>
    public enum MeasureUnit
    {
        Celsius = 0,
        Fahrenheit = 1
    }
}
