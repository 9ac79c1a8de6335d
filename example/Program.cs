// Android's part and no more: starts the app's process and launches MainActivity as Android does,
// lets its reminder fire twice, then restarts the device, whose boot broadcast posts it once more.
using System;
using System.Threading;
using Android.App;
using Android.Content;
using AndroidHost;
using NorvaTra.Droid;

Device.Launch(typeof(MainActivity).Assembly);
Console.WriteLine("MainActivity created; the reminder fires every 10 s");

var notifications = (NotificationManager)Application.Context.GetSystemService(Context.NotificationService);
SpinWait.SpinUntil(() => notifications.GetActiveNotifications().Length >= 2, TimeSpan.FromSeconds(30));

Console.WriteLine("restarting the device");
Device.Restart();
