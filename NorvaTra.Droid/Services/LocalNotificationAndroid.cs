/*
 * Posts local notifications with sound, vibration and the app icon. ScheduleNotification turns the
 * reminder that AlarmService stores in Preferences into one notification, or none when no title is
 * stored.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.OS;
using NorvaTra.Models;
using NorvaTra.Services;
using System;
using Xamarin.Essentials;

namespace NorvaTra.Droid.Services
{
    public class LocalNotificationAndroid : ILocalNotifications
    {
        /// <summary>
        /// This is incremented after each posted notification so each one gets its own id instead
        /// of replacing the last. It restarts at 0 in every process.
        /// </summary>
        static int notificationId = 0;
        internal static readonly string CHANNEL_ID = "location_notification";

        public LocalNotificationAndroid()
        {

        }

        [Obsolete]
        public void SendLocalNotification(string title, string description)
        {
            // Any exception, such as a null manager, is swallowed, so the notification is dropped
            // and the id is not advanced.
            try
            {
                NotificationManager notificationManager = global::Android.App.Application.Context.GetSystemService(Context.NotificationService) as NotificationManager;
                // The vibration pattern waits 500 ms, vibrates 250 ms, pauses 500 ms, then
                // vibrates 250 ms. From API 26 the channel's settings govern sound and vibration
                // instead.
                Notification.Builder builder = new Notification.Builder(global::Android.App.Application.Context)
                                   .SetContentTitle(title)
                                   .SetSound(RingtoneManager.GetDefaultUri(RingtoneType.Notification))
                                   .SetContentText(description)
                                   .SetVibrate(new long[] { 500, 250, 500, 250 })
                                   .SetSmallIcon(Resource.Drawable.notification_icon);

                if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                {
                    builder.SetChannelId(CHANNEL_ID);
                }

                Notification notification = builder.Build();
                notificationManager.Notify(notificationId, notification);
                notificationId++;
            }
            catch (Exception)
            {

            }
        }

        [Obsolete]
        public void ScheduleNotification()
        {
            var title = Preferences.Get(AppConstants.ReminderTitleKey, null);
            // Only a null title skips posting: an empty title still posts, and a missing text is
            // passed on as null.
            if (title != null)
            {
                SendLocalNotification(title, Preferences.Get(AppConstants.ReminderTextKey, null));
            }
        }


    }
}
