/*
 * Declares a notification template view model type with no members.
 */
namespace NorvaTra.ViewModels
{
    public class NotificationTemplateViewModel
    {
    }
}
