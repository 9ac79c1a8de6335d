/*
 * Exposes one AppManager, built once by the static constructor, through Current.
 */
namespace NorvaTra.Droid
{
    public class AppManager
    {
        static AppManager()
        {
            Current = new AppManager();
        }

        protected readonly string logTag = "NorvaTra";

        protected AppManager() { }

        public static AppManager Current { get; }
    }
}
