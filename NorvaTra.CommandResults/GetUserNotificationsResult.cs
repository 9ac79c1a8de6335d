/*
 * Extends the base outcome with a list of user notification view models.
 */
using NorvaTra.ViewModels;
using System.Collections.Generic;

namespace NorvaTra.CommandResults
{
    public class GetUserNotificationsResult : BaseResult
    {
        public List<UserNotificationViewModel> UserNotifications { get; set; }
    }
}
