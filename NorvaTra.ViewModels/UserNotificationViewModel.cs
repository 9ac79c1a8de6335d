/*
 * Defines a notification item and a named, observable group of such items.
 */
using System;

namespace NorvaTra.ViewModels
{
    /// <summary>
    /// Inheriting ObservableCollection makes adding and removing items raise change events, while
    /// changing ShortName or LongName raises none.
    /// </summary>
    public class GroupedNotificationTemplateModel : System.Collections.ObjectModel.ObservableCollection<UserNotificationViewModel>
    {
        public string ShortName { get; set; }

        public string LongName { get; set; }
    }

    public class UserNotificationViewModel
    {
        public string Category { get; set; }

        public string Message { get; set; }

        public bool IsRead { get; set; }

        public DateTime LastUpdatedOn { get; set; }

        public string PayLoad { get; set; }
    }
}
