/*
 * Plain data holder for one user notification: recipient id, template number, message text, read
 * flag, a payload string and the last update time.
 */
using System;

namespace NorvaTra.Commands
{
    public class AddToUserNotificationCommand
    {
        public string UserId { get; set; }

        public int TemplateId { get; set; }

        public string Message { get; set; }

        public bool IsRead { get; set; }

        public string Payload { get; set; }

        public DateTime LastUpdatedOn { get; set; }
    }
}
