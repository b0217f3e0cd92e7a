/*
 * Holds shared string and number constants for user types, user status values, a default password,
 * and minimum lengths for usernames and passwords.
 */
using System;

namespace LanroVel.DB
{
    public sealed class Const
    {
        public const String USER_TYPE_SUPERADMIN = "sa";
        public const String USER_TYPE_ADMIN = "admin";
        public const String USER_TYPE_USER = "user";
        public const String DEFAULT_USER_PASSWORD = "123456";
        public const int PASSOWRD_MIN_LENGTH = 6;
        public const int USERNAME_MIN_LENGTH = 5;
        public const String USER_STATUS_ACTIVE = "active";
        public const String USER_STATUS_LOCK = "lock";
    }
}
