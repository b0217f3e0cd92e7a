/*
 * Declares a callback delegate that takes one boolean result.
 */
using System.Windows;
using System.Windows.Controls;
using LanroVel.Database;
using LanroVel.Models;

namespace LanroVel.Forms.FDA.User
{
    public delegate void addUserResult(bool value);
}
