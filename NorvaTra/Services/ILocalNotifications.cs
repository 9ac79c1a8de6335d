/*
 * Contract for posting a local notification now and for scheduling one.
 */
namespace NorvaTra.Services
{
    public interface ILocalNotifications
    {
        void SendLocalNotification(string title, string description);

        void ScheduleNotification();
    }
}
