using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using AndroidHost;
using NorvaTra.Droid;
using NorvaTra.Droid.Renderers;
using NorvaTra.Droid.Services;
using NorvaTra.Models;
using Plugin.CurrentActivity;
using Xunit;
using Application = Android.App.Application;
using BoxView = Xamarin.Forms.BoxView;
using Forms = Xamarin.Forms.Forms;
using Platform = Xamarin.Forms.Platform.Android.Platform;
using View = Android.Views.View;

#pragma warning disable CS0612 // the app marks its notification methods obsolete

// The Android tests share the stand-ins' device, and one of them resets the configuration: no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NorvaTra.Tests
{
    /// <summary>
    /// The app on the Android stand-ins, on a wiped device for each test.
    /// </summary>
    public class AndroidTests
    {
        /// <summary>
        /// Device.Launch scans this assembly for the single MainLauncher activity, and
        /// Device.Restart scans it for BOOT_COMPLETED receivers.
        /// </summary>
        static readonly Assembly App = typeof(MainActivity).Assembly;

        public AndroidTests()
        {
            // xUnit creates a new instance for each test, so every test begins on a wiped device
            // at API 29 with no process, alarm, channel or preference.
            Device.Wipe();
        }

        /// <summary>
        /// Reads through Application.Context, so it throws NullReferenceException when no process
        /// has been started.
        /// </summary>
        static Android.Service.Notification.StatusBarNotification[] Shown() =>
            ((NotificationManager)Application.Context.GetSystemService(Context.NotificationService)).GetActiveNotifications();

        /// <summary>
        /// Each entry is the title, a spaced dash and the text, in the order the shown
        /// notifications were last posted; a missing extra reads as empty, since GetString gives
        /// null and concatenation treats null as empty.
        /// </summary>
        static string[] Texts() =>
            Shown().Select(shown => shown.Notification.Extras.GetString(Notification.ExtraTitle) + " - " + shown.Notification.Extras.GetString(Notification.ExtraText)).ToArray();

        [Fact]
        public void LaunchStartsTheAppAndArmsItsReminder()
        {
            // Cleared first, so that the NotNull check proves launching filled it through
            // Configuration.Init in OnCreate.
            Configuration.AppInfrastructure = null;

            var activity = Device.Launch(App);

            Assert.Same(activity, Forms.Context);
            Assert.Same(activity, CrossCurrentActivity.Current.Activity);
            Assert.NotNull(Configuration.AppInfrastructure);
            // FireAlarms sends the alarm armed in OnCreate at once, so the test does not wait on
            // its timer.
            Device.FireAlarms();
            Assert.StartsWith(AppConstants.AppName + " - ", Assert.Single(Texts()));
        }

        [Fact]
        public void OnArmsAnAlarmEveryTenSecondsThatPostsTheReminderWithTheNextId()
        {
            Device.Launch(App);
            // Read before On so the trigger can be bounded: with before at 5000 and the clock at
            // 5003 after the call, TriggerAtMillis must lie in 15000 to 15003.
            var before = SystemClock.ElapsedRealtime();

            new AlarmService().On("Anniversary", "Book a table");

            var alarm = Assert.Single(Device.Alarms);
            Assert.Equal(10000, alarm.IntervalMillis);
            Assert.InRange(alarm.TriggerAtMillis, before + 10000, SystemClock.ElapsedRealtime() + 10000);
            Device.FireAlarms();
            Device.FireAlarms();
            Assert.Equal(new[] { "Anniversary - Book a table", "Anniversary - Book a table" }, Texts());
            var shown = Shown();
            // The second post must take the id after the first; Notify replaces a notification
            // with the same id, so equal ids would leave only one shown.
            Assert.Equal(shown[0].Id + 1, shown[1].Id);
        }

        [Fact]
        public void OffCancelsTheAlarmSoNothingFollowsNotEvenAfterARestart()
        {
            Device.Launch(App);

            // The alarm to cancel is the one MainActivity armed at launch, so Off on a fresh
            // AlarmService must reach it through the pending intent's request code and receiver,
            // not through the same instance.
            new AlarmService().Off();

            Assert.Empty(Device.Alarms);
            // Restart replays BOOT_COMPLETED to the app's receivers; the assertion requires that,
            // with the alarm off, none of them posts.
            Device.Restart();
            Assert.Empty(Shown());
        }

        [Fact]
        public void APostNeedsTheChannelThatRegisterCreates()
        {
            // A process only, with neither Forms.Init nor Register, so at the default API 29
            // Notify drops the post for lack of a channel.
            Device.StartProcess();
            var notifications = new LocalNotificationAndroid();
            notifications.SendLocalNotification("Before", "Dropped");
            Assert.Empty(Shown());

            // An activity is given to Forms.Init before Register, in the same order as in
            // MainActivity.OnCreate.
            Forms.Init(new Activity(), null);
            new AlarmService().Register();
            notifications.SendLocalNotification("After", "Shown");

            Assert.Equal(new[] { "After - Shown" }, Texts());
        }

        [Fact]
        public void RestartPostsTheLastReminderAgain()
        {
            Device.Launch(App);
            new AlarmService().On("Birthday", "Order flowers");

            // Restart clears alarms and shown notifications, so the single reminder asserted below
            // can only come from the app's boot receiver.
            Device.Restart();

            Assert.Equal(new[] { "Birthday - Order flowers" }, Texts());
        }

        [Theory]
        [InlineData(BuildVersionCodes.Q, "location_notification")]
        [InlineData(BuildVersionCodes.NMr1, null)]
        public void SendLocalNotificationPostsItsPartsOnTheChannelFromApi26(BuildVersionCodes sdk, string channel)
        {
            // Set before Launch, because the constructor's Wipe resets the level to API 29 and
            // Notify checks it on every post; at API 25 no channel id is expected and the channel
            // check is skipped.
            Build.VERSION.SdkInt = sdk;
            Device.Launch(App);

            new LocalNotificationAndroid().SendLocalNotification("Title", "Text");

            var posted = Assert.Single(Shown()).Notification;
            Assert.Equal(new[] { "Title - Text" }, Texts());
            Assert.NotNull(posted.Sound);
            Assert.Equal(new long[] { 500, 250, 500, 250 }, posted.Vibrate);
            Assert.Equal(Resource.Drawable.notification_icon, posted.Icon);
            Assert.Equal(channel, posted.ChannelId);
        }

        [Fact]
        public void AFailedPostIsSwallowedAndDoesNotTakeAnId()
        {
            Device.Launch(App);
            var notifications = new LocalNotificationAndroid();
            notifications.SendLocalNotification("First", "Shown");
            var first = Assert.Single(Shown()).Id;

            // Wipe leaves no process, so the second post fails inside SendLocalNotification. The
            // test requires that failure to be caught and the id not used: with a first id of 7,
            // the third post must get 8.
            Device.Wipe();
            notifications.SendLocalNotification("Second", "Fails: no process is running");
            Device.Launch(App);
            notifications.SendLocalNotification("Third", "Shown");

            Assert.Equal(first + 1, Assert.Single(Shown()).Id);
        }

        [Fact]
        public void RoundedCornerOutlineCoversTheViewWithTheRadius()
        {
            var view = new View(new Activity());
            // Layout(10, 20, 130, 100) gives width 120 and height 80; the outline must start at
            // the view's own origin, not at its position, giving 0, 0, 120, 80.
            view.Layout(10, 20, 130, 100);
            var outline = new Outline();

            new RoundedCornerOutlineProvider(8).GetOutline(view, outline);

            var rect = new Rect();
            Assert.True(outline.GetRect(rect));
            Assert.Equal((0, 0, 120, 80), (rect.Left, rect.Top, rect.Right, rect.Bottom));
            Assert.Equal(8, outline.Radius);
        }

        [Fact]
        public void GetOrCreateRendererCreatesOneRendererWithTheCurrentActivity()
        {
            var activity = Device.Launch(App);
            var element = new BoxView();

            // The first call creates a renderer on the current activity and stores it on the
            // element; the second call must return that same renderer.
            var renderer = element.GetOrCreateRenderer();

            Assert.Same(activity, renderer.View.Context);
            Assert.Same(renderer, Platform.GetRenderer(element));
            Assert.Same(renderer, element.GetOrCreateRenderer());
        }
    }
}
