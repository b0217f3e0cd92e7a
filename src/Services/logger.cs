using System;
using LanroVel.Database;
using LanroVel.ServiceSystem.UserLogService;

namespace LanroVel.Services
{
    /// <summary>
    /// The user-log service: each call stores a UserLog in the FDA store, under the name of the
    /// user the program runs as.
    /// </summary>
    public static class logger
    {
        public static void Error(string action, string details)
        {
            FdaStore.AddUserLog(new UserLog { CreatedAt = DateTime.Now, Username = Environment.UserName, Action = action, Details = details });
        }
    }
}
