/*
 * Declares a callback delegate that takes one integer and returns nothing.
 */
namespace LanroVel.Devices.COM
{
    public delegate void CH341PT_NOTIFY_ROUTINE(int iDevIndexAndEvent);
   
}
