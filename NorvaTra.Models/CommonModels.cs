/*
 * Defines small shared types: platform and login-action enums, a platform and device pair, and
 * notification frequency names.
 */
using System;

namespace NorvaTra.Models
{
    public enum PlatformType
    {
        Android, iOS, Api
    }

    public enum LoginAction
    {
        NoAction, Logout, Login, UpdatePlatformAndLogin, LoginSuccessfull
    }

    public class PlatformInformation
    {
        public string Platform { get; set; }
        public Guid DeviceID { get; set; }
    }

    /// <summary>
    /// Plain string constants rather than an enum, each value spelled exactly as its name.
    /// </summary>
    public class NotificationFrequency
    {
        public const string Daily = "Daily";
        public const string Weekly = "Weekly";
        public const string Fortnightly = "Fortnightly";
        public const string Monthly = "Monthly";
    }
}
