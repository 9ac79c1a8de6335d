/*
 * Holds the app's shared string constants in three groups: names for stored values, a navigation
 * key, and fixed configuration such as a storage connection string, blob container name, date
 * formats and per-platform App Center keys. Every member is a compile-time const, so its literal
 * is copied into the code that uses it.
 */
namespace NorvaTra.Models
{
    public class AppConstants
    {
        public const string AppName = "NorvaTra";
        /// <summary>
        /// Lookups by key match the exact text, so changing a value here stops it matching anything
        /// kept under the old text.
        /// </summary>
        public const string UserIdKey = "user_id";
        public const string IsNotFirstRun = "is_not_first_run";
        public const string PasswordKey = "password";
        public const string PartnerProfileIdKey = "partner_profile_id";
        public const string PartnerProfileImageNameKey = "partner_profile_image_name";
        public const string AccessTokenKey = "token";
        public const string RefreshTokenKey = "refresh_token";
        public const string NotificationFrequencyKey = "frequency";
        public const string EmailKey = "email";
        public const string AppCenterDeviceId = "appcenter_device_id";
        public const string DefaultTabKeyId = "default_tab";
        public const string ReminderTitleKey = "reminder_title";
        public const string ReminderTextKey = "reminder_text";
    }

    public class AppNavigationKeys
    {
        public const string ForgotPasswordNavigationKey = "forgotpassword";
    }

    public class AppConfiguration
    {
        /// <summary>
        /// Semicolon-separated Name=Value pairs; AccountName, AccountKey and EndpointSuffix
        /// together make up the storage endpoint, which is reached over https.
        /// </summary>
        public const string StorageConnectionString = "DefaultEndpointsProtocol=https;AccountName=<storage-account-name>;AccountKey=<storage-account-key>;EndpointSuffix=core.windows.net";
        public const string ContainerName = "partnerprofiles";
        /// <summary>
        /// Custom .NET format strings: dd and MM give a two-digit day and month and yyyy a
        /// four-digit year; MMM in LongDateFormat is the culture's abbreviated month name.
        /// </summary>
        public const string DateFormat = "dd/MM/yyyy";
        public const string LongDateFormat = "dd MMM yyyy";

        public const string AppCenteriOSKey = "<app-center-ios-key>";
        public const string AppCenterAndroidKey = "<app-center-android-key>";
    }

}
