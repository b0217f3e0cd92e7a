using System;

namespace LanroVel.Utils
{
    /// <summary>
    /// Messages for the user. The start is a console, so they are written there.
    /// </summary>
    public static class Message
    {
        public static void ShowInfo(string text)
        {
            Console.WriteLine(text);
        }

        public static void ShowError(string text)
        {
            Console.Error.WriteLine(text);
        }
    }
}
