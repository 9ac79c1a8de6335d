// Stand-in for Android.Content of Mono.Android: contexts, intents and broadcast receivers, with the
// members that the app calls.
using System;
using Android.App;
using AndroidHost;

namespace Android.Content
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
    }

    public enum IntentFilterPriority
    {
        Low = -1000
    }

    public class Context
    {
        public const string AlarmService = "alarm";
        public const string NotificationService = "notification";

        /// <summary>
        /// The device's own services, the same for every context.
        /// </summary>
        public object GetSystemService(string name)
        {
            switch (name)
            {
                case AlarmService: return Device.AlarmManager;
                case NotificationService: return Device.NotificationManager;
                default: return null;
            }
        }
    }

    public class Intent
    {
        public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(Context packageContext, Type type)
        {
            Receiver = type;
        }

        public string Action { get; }
        public Android.OS.Bundle Extras { get; internal set; } = new Android.OS.Bundle();

        /// <summary>
        /// The component the intent names, standing for its ComponentName.
        /// </summary>
        internal Type Receiver { get; }

        public Intent PutExtra(string name, string value)
        {
            Extras.PutString(name, value);
            return this;
        }
    }

    public abstract class BroadcastReceiver
    {
        public abstract void OnReceive(Context context, Intent intent);
    }
}
