/*
 * Declares a parameterless callback and five explicitly numbered command kinds.
 */
namespace LanroVel.Devices.Usb
{
    public delegate void CloseDevice();

    public enum RcCommandType
    {
        GetParam = 0,
        GetRecord = 1,
        SetParam = 2,
        Format = 3,
        FirmwareUpdate = 4
    }
}
