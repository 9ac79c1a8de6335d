// Stand-in for Android.App of Mono.Android: the activity, the app's process, and the alarm and
// notification services, with the members that the app calls. The device state lives in AndroidHost.Device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.OS;
using Android.Service.Notification;
using AndroidHost;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }
        public int Priority { get; set; }
    }

    public class Activity : Context
    {
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        internal void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);
    }

    public class Application : Context
    {
        /// <summary>
        /// The running process's application; null while the app's process is not started.
        /// </summary>
        public static Context Context { get; internal set; }
    }

    public enum AlarmType
    {
        ElapsedRealtime = 3
    }

    [Flags]
    public enum PendingIntentFlags
    {
        UpdateCurrent = 134217728
    }

    public sealed class PendingIntent
    {
        readonly Intent intent;

        PendingIntent(Intent intent)
        {
            this.intent = intent;
        }

        /// <summary>
        /// One per request code and receiver; UpdateCurrent puts the new intent's extras in place
        /// of the old ones.
        /// </summary>
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            // Only the request code and receiver type form the key here, and the context and flags
            // other than UpdateCurrent are ignored. Android matches on the whole intent apart from
            // extras (action, data, type, component and categories), and NoCreate there gives null
            // when none exists.
            var key = (requestCode, intent.Receiver);
            if (!Device.PendingIntents.TryGetValue(key, out var pending))
            {
                Device.PendingIntents[key] = pending = new PendingIntent(intent);
            }
            else if (flags.HasFlag(PendingIntentFlags.UpdateCurrent))
            {
                pending.intent.Extras = intent.Extras;
            }

            return pending;
        }

        /// <summary>
        /// Delivers the broadcast: a new receiver of the intent's type gets it in the app's process.
        /// </summary>
        public void Send()
        {
            ((BroadcastReceiver)Activator.CreateInstance(intent.Receiver)).OnReceive(Application.Context, intent);
        }
    }

    public class AlarmManager
    {
        readonly List<ScheduledAlarm> scheduled = new List<ScheduledAlarm>();

        internal IReadOnlyList<ScheduledAlarm> Scheduled
        {
            get { lock (scheduled) return scheduled.ToList(); }
        }

        /// <summary>
        /// Replaces any alarm of the same operation; a timer sends it when due and every interval after.
        /// </summary>
        public void SetInexactRepeating(AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation)
        {
            Cancel(operation);
            // The alarm type is ignored and the trigger is read against ElapsedRealtime. A Timer
            // then sends at the exact due time and interval, whereas Android treats inexact
            // repeating alarms as a hint it may defer and batch.
            var dueMillis = Math.Max(0, triggerAtMillis - SystemClock.ElapsedRealtime());
            lock (scheduled)
            {
                scheduled.Add(new ScheduledAlarm(triggerAtMillis, intervalMillis, operation, new Timer(_ => operation.Send(), null, dueMillis, intervalMillis)));
            }
        }

        public void Cancel(PendingIntent operation)
        {
            lock (scheduled)
            {
                scheduled.FindAll(alarm => alarm.Operation == operation).ForEach(alarm => alarm.Timer.Dispose());
                scheduled.RemoveAll(alarm => alarm.Operation == operation);
            }
        }

        internal void CancelAll()
        {
            lock (scheduled)
            {
                scheduled.ForEach(alarm => alarm.Timer.Dispose());
                scheduled.Clear();
            }
        }
    }

    public enum NotificationImportance
    {
        Default = 3
    }

    public class NotificationChannel
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            // Name and importance are dropped here; Android keeps both on the channel and shows
            // the name in the app's notification settings.
            Id = id;
        }

        public string Id { get; }
    }

    public class Notification
    {
        public const string ExtraTitle = "android.title";
        public const string ExtraText = "android.text";

        public Bundle Extras { get; } = new Bundle();
        public Android.Net.Uri Sound { get; private set; }
        public long[] Vibrate { get; private set; }
        public int Icon { get; private set; }
        public string ChannelId { get; private set; }

        public class Builder
        {
            readonly Notification notification = new Notification();

            public Builder(Context context)
            {
            }

            public Builder SetContentTitle(string title)
            {
                notification.Extras.PutString(ExtraTitle, title);
                return this;
            }

            public Builder SetContentText(string text)
            {
                notification.Extras.PutString(ExtraText, text);
                return this;
            }

            public Builder SetSound(Android.Net.Uri sound)
            {
                notification.Sound = sound;
                return this;
            }

            public Builder SetVibrate(long[] pattern)
            {
                notification.Vibrate = pattern;
                return this;
            }

            public Builder SetSmallIcon(int icon)
            {
                notification.Icon = icon;
                return this;
            }

            public Builder SetChannelId(string channelId)
            {
                notification.ChannelId = channelId;
                return this;
            }

            public Notification Build() => notification;
        }
    }

    public class NotificationManager
    {
        readonly HashSet<string> channels = new HashSet<string>();
        readonly List<StatusBarNotification> active = new List<StatusBarNotification>();

        public void CreateNotificationChannel(NotificationChannel channel)
        {
            lock (active) channels.Add(channel.Id);
        }

        /// <summary>
        /// Shows the notification, in place of any with the same id; on API 26 and later one whose
        /// channel was not created is dropped.
        /// </summary>
        public void Notify(int id, Notification notification)
        {
            lock (active)
            {
                if (Build.VERSION.SdkInt >= BuildVersionCodes.O && !channels.Contains(notification.ChannelId ?? ""))
                {
                    Console.WriteLine($"notification {id} dropped: no channel {notification.ChannelId}");
                    return;
                }

                Console.WriteLine($"notification {id} [{notification.ChannelId}]: {notification.Extras.GetString(Notification.ExtraTitle)} - {notification.Extras.GetString(Notification.ExtraText)}");
                active.RemoveAll(shown => shown.Id == id);
                active.Add(new StatusBarNotification(id, notification));
            }
        }

        public StatusBarNotification[] GetActiveNotifications()
        {
            lock (active) return active.ToArray();
        }

        public void CancelAll()
        {
            lock (active) active.Clear();
        }
    }
}

namespace Android.Service.Notification
{
    public class StatusBarNotification
    {
        internal StatusBarNotification(int id, Android.App.Notification notification)
        {
            Id = id;
            Notification = notification;
        }

        public int Id { get; }
        public Android.App.Notification Notification { get; }
    }
}
