using System;

namespace LanroVel.ServiceSystem.UserLogService
{
    /// <summary>
    /// One audit entry: who did what, when. Action holds a key of Consts.Actions.
    /// </summary>
    public class UserLog
    {
        public DateTime CreatedAt { get; set; }
        public string Username { get; set; }
        public string Action { get; set; }
        public string Details { get; set; }
    }
}
