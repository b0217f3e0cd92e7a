/*
 * Defines task start and stop modes, numbered from zero in declaration order, plus one negative
 * sentinel for stop.
 */
using LanroVel.Conf;
using LanroVel.Devices.Usb.Instrs;
using LanroVel.Parser;
using System.Windows;
using System.Windows.Controls;
using LanroVel.UpLoadData;
using LanroVel.WPF.Data;
using LanroVel.Models;
using LanroVel.Database;

namespace LanroVel.WPF.Data
{
    public enum StartModeEnum
    {
        ImmediateStart = 0,
        /// <summary>
        /// Implicitly 1, so TimeStart is 2.
        /// </summary>
        ButtonStart,
        TimeStart
    }

    public enum StopModeEnum
    {
        /// <summary>
        /// Sits below every real stop mode, which run from 0 to 5.
        /// </summary>
        Unknown = -1,
        ButtonStop = 0,
        FullStop,
        TimeStop,
        TemporarilyStop,
        SoftwareStop,
        FaultStop
    }
}
