/*
 * Carries one setting, the notification frequency, as free text rather than a number.
 */
namespace NorvaTra.Commands
{
    public class UpdateSettingsCommand
    {
        public string NotificationFrequency { get; set; }
    }
}
