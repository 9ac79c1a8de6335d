/*
 * Schedules a repeating local reminder. On saves the title and text to Preferences and arms an
 * inexact repeating alarm aimed at AlarmReceiver. Every broadcast that receiver gets, from the
 * alarm or from boot, makes LocalNotificationAndroid post whatever reminder is stored. Off cancels
 * the alarm and clears the stored reminder, so a late broadcast posts nothing. Register creates
 * the notification channel those notifications need.
 */
using Android.App;
using Android.Content;
using Android.OS;
using NorvaTra.Droid.Services;
using NorvaTra.Models;
using NorvaTra.Services;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace NorvaTra.Droid
{
    public class AlarmService : IAlarmService
    {
        public void Off()
        {
            // This matches the alarm set by On because intent matching ignores extras, and the
            // component and request code 0 are the same.
            var pendingIntent = PendingIntent.GetBroadcast(Forms.Context, 0, new Intent(Forms.Context, typeof(AlarmReceiver)), PendingIntentFlags.UpdateCurrent);
            ((AlarmManager)Forms.Context.GetSystemService(Context.AlarmService)).Cancel(pendingIntent);
            Preferences.Remove(AppConstants.ReminderTitleKey);
            Preferences.Remove(AppConstants.ReminderTextKey);
        }

        public void On(string title, string text)
        {
            // First trigger 10 s from now, then every 10 s.
            long interval = 10 * 1000;

            // Stored, so the alarm and the boot broadcast, which carries no extras, post this reminder.
            Preferences.Set(AppConstants.ReminderTitleKey, title);
            Preferences.Set(AppConstants.ReminderTextKey, text);

            var alarmIntent = new Intent(Forms.Context, typeof(AlarmReceiver));
            alarmIntent.PutExtra("message", text);
            alarmIntent.PutExtra("title", title);

            // Request code 0 with UpdateCurrent makes a second On replace the earlier alarm rather
            // than add another.
            var pendingIntent = PendingIntent.GetBroadcast(Forms.Context, 0, alarmIntent, PendingIntentFlags.UpdateCurrent);
            var alarmManager = (AlarmManager)Forms.Context.GetSystemService(Context.AlarmService);
            // ElapsedRealtime doesn't wake the device, so a due alarm fires when the device next
            // wakes, and inexact repeats may come later than every 10 s.
            alarmManager.SetInexactRepeating(AlarmType.ElapsedRealtime, SystemClock.ElapsedRealtime() + interval, interval, pendingIntent);
        }

        public void Register()
        {
            // API 26 and later drop a notification whose channel doesn't exist.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                var channel = new NotificationChannel(LocalNotificationAndroid.CHANNEL_ID, AppConstants.AppName, NotificationImportance.Default);
                ((NotificationManager)Forms.Context.GetSystemService(Context.NotificationService)).CreateNotificationChannel(channel);
            }
        }
    }

    [BroadcastReceiver, IntentFilter(new[] { Intent.ActionBootCompleted }, Priority = (int)IntentFilterPriority.Low)]
    public class AlarmReceiver : BroadcastReceiver
    {
        readonly LocalNotificationAndroid _localNotification = new LocalNotificationAndroid();

        [Obsolete]
        public override void OnReceive(Context context, Intent intent)
        {
            _localNotification.ScheduleNotification();
        }
    }
}
