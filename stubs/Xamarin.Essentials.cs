// Stand-in for Xamarin.Essentials' Preferences (the served build throws on net10.0): the app's
// stored key-value settings, which outlive the app's process and a device restart.
using System.Collections.Generic;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        internal static readonly Dictionary<string, string> Stored = new Dictionary<string, string>();

        public static string Get(string key, string defaultValue)
        {
            lock (Stored) return Stored.TryGetValue(key, out var value) ? value : defaultValue;
        }

        public static void Set(string key, string value)
        {
            lock (Stored) Stored[key] = value;
        }

        public static void Remove(string key)
        {
            lock (Stored) Stored.Remove(key);
        }
    }
}
