/*
 * Contract for a service that registers an alarm and switches it on or off.
 */
namespace NorvaTra.Services
{
    public interface IAlarmService
    {
        void On(string title, string text);

        void Off();

        void Register();
    }
}
