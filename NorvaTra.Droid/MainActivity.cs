/*
 * Launcher activity. On creation it registers itself with the current-activity plugin and
 * Xamarin.Forms, loads the app configuration, then registers an alarm service and switches on a
 * reminder titled with the app name.
 */
using Android.App;
using Android.OS;
using NorvaTra.Models;
using Plugin.CurrentActivity;
using Xamarin.Forms;

namespace NorvaTra.Droid
{
    [Activity(Label = AppConstants.AppName, MainLauncher = true)]
    public class MainActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            CrossCurrentActivity.Current.Init(this, savedInstanceState);
            Forms.Init(this, savedInstanceState);
            Configuration.Init();

            // Register comes before On; the tests show that posts need the channel that Register
            // creates.
            var alarmService = new AlarmService();
            alarmService.Register();
            alarmService.On(AppConstants.AppName, "Take a moment today for something your partner loves.");
        }
    }
}
