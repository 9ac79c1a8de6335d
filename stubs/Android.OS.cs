// Stand-in for Android.OS of Mono.Android: bundles, the device's API level and its uptime clock.
using System;
using System.Collections.Generic;

namespace Android.OS
{
    public class Bundle
    {
        readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public void PutString(string key, string value) => values[key] = value;

        public string GetString(string key) => values.TryGetValue(key, out var value) ? value : null;
    }

    public enum BuildVersionCodes
    {
        NMr1 = 25,
        O = 26,
        Q = 29
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// The device's API level: 29 unless the host sets another.
            /// </summary>
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.Q;
        }
    }

    public static class SystemClock
    {
        /// <summary>
        /// Milliseconds since the machine booted.
        /// </summary>
        public static long ElapsedRealtime() => Environment.TickCount64;
    }
}
