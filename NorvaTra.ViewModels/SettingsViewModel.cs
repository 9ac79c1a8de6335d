/*
 * Carries one notification-frequency setting as free, unchecked text.
 */
namespace NorvaTra.ViewModels
{
    public class SettingsViewModel
    {
        public string NotificationFrequency { get; set; }
    }
}
