// Not an Android API: the host's side of the stand-ins, playing the Android system for the app. It
// holds the device's state, starts the app's process, launches its main activity, delivers due
// alarms at once and restarts the device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Plugin.CurrentActivity;
using Xamarin.Essentials;
using Forms = Xamarin.Forms.Forms;

namespace AndroidHost
{
    public sealed class ScheduledAlarm
    {
        internal ScheduledAlarm(long triggerAtMillis, long intervalMillis, PendingIntent operation, Timer timer)
        {
            TriggerAtMillis = triggerAtMillis;
            IntervalMillis = intervalMillis;
            Operation = operation;
            Timer = timer;
        }

        public long TriggerAtMillis { get; }
        public long IntervalMillis { get; }
        public PendingIntent Operation { get; }
        internal Timer Timer { get; }
    }

    public static class Device
    {
        static Assembly app;

        internal static readonly AlarmManager AlarmManager = new AlarmManager();
        internal static NotificationManager NotificationManager = new NotificationManager();
        internal static readonly Dictionary<(int, Type), PendingIntent> PendingIntents = new Dictionary<(int, Type), PendingIntent>();

        public static IReadOnlyList<ScheduledAlarm> Alarms => AlarmManager.Scheduled;

        /// <summary>
        /// A device as new: API 29, and no process, alarm, notification, channel or preference.
        /// </summary>
        public static void Wipe()
        {
            AlarmManager.CancelAll();
            NotificationManager = new NotificationManager();
            PendingIntents.Clear();
            lock (Preferences.Stored) Preferences.Stored.Clear();
            Build.VERSION.SdkInt = BuildVersionCodes.Q;
            Application.Context = null;
            Forms.Context = null;
            CrossCurrentActivity.Current.Activity = null;
        }

        /// <summary>
        /// Starts the app's process anew, as Android does before any part of the app runs.
        /// </summary>
        public static void StartProcess()
        {
            Application.Context = new Application();
            Forms.Context = null;
            CrossCurrentActivity.Current.Activity = null;
        }

        /// <summary>
        /// Starts the app's process and creates the activity that its [Activity] marks MainLauncher.
        /// </summary>
        public static Activity Launch(Assembly app)
        {
            Device.app = app;
            StartProcess();
            var activity = (Activity)Activator.CreateInstance(app.GetTypes().Single(type => type.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true));
            activity.PerformCreate(null);
            return activity;
        }

        /// <summary>
        /// Sends every scheduled alarm now, without waiting for it to be due.
        /// </summary>
        public static void FireAlarms()
        {
            foreach (var alarm in Alarms)
            {
                alarm.Operation.Send();
            }
        }

        /// <summary>
        /// Restarts the device: alarms and shown notifications are gone, channels and preferences stay,
        /// and each receiver whose [IntentFilter] names BOOT_COMPLETED gets it in a new process.
        /// </summary>
        public static void Restart()
        {
            AlarmManager.CancelAll();
            NotificationManager.CancelAll();
            PendingIntents.Clear();
            StartProcess();
            var boot = new Intent(Intent.ActionBootCompleted);
            foreach (var type in app.GetTypes().Where(type => type.GetCustomAttributes<IntentFilterAttribute>().Any(filter => filter.Actions.Contains(Intent.ActionBootCompleted))))
            {
                ((BroadcastReceiver)Activator.CreateInstance(type)).OnReceive(Application.Context, boot);
            }
        }
    }
}
