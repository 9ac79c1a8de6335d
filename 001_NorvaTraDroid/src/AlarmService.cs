using Android.App;
using Android.Content;
using Android.OS;
using NorvaTra.Services;
using System;
using Xamarin.Forms;

namespace NorvaTra.Droid
{
    public class AlarmService : IAlarmService
    {
        public void Off()
        {
        }

        public void On(string title, string text)
        {
            // Uptime in milliseconds plus 10 s, used as both first trigger and repeat interval;
            // uptime 60,000 gives 70,000.
            long interval = SystemClock.ElapsedRealtime() + 10 * 1000;

            var alarmIntent = new Intent(Forms.Context, typeof(AlarmReceiver));
            alarmIntent.PutExtra("message", text);
            alarmIntent.PutExtra("title", title);

            // Request code 0 with UpdateCurrent makes each call replace the earlier intent's
            // extras.
            var pendingIntent = PendingIntent.GetBroadcast(Forms.Context, 0, alarmIntent, PendingIntentFlags.UpdateCurrent);
            var alarmManager = ((AlarmManager)Forms.Context.GetSystemService(Context.AlarmService));
            alarmManager.SetInexactRepeating(AlarmType.ElapsedRealtime, interval, interval, pendingIntent);
        }

        public void Register()
        {
        }
    }

    /// <summary>
    /// Also runs on boot, so notifications resume after restart.
    /// </summary>
    [BroadcastReceiver, IntentFilter(new[] { Intent.ActionBootCompleted }, Priority = (int)IntentFilterPriority.Low)]
    public class AlarmReceiver : BroadcastReceiver
    {
        readonly NorvaTra.Droid.Services.LocalNotificationAndroid _locationNotification = new NorvaTra.Droid.Services.LocalNotificationAndroid();

        [Obsolete]
        public override void OnReceive(Context context, Intent intent)
        {
            _locationNotification.ScheduleNotification();
        }
    }
}
