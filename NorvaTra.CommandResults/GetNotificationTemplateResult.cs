/*
 * Extends the base outcome with a list of notification template view models.
 */
using NorvaTra.ViewModels;
using System.Collections.Generic;

namespace NorvaTra.CommandResults
{
    public class GetNotificationTemplateResult : BaseResult
    {
        public List<NotificationTemplateViewModel> Templates { get; set; }
    }
}
