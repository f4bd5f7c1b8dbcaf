// Stand-in for Xamarin.Essentials.Vibration on this platform: keeps whether and how long the phone vibrates.
using System;

namespace Xamarin.Essentials
{
    public static class Vibration
    {
        public static TimeSpan? Current { get; private set; }

        public static void Vibrate() => Vibrate(500);

        public static void Vibrate(double duration) => Current = TimeSpan.FromMilliseconds(duration);

        public static void Cancel() => Current = null;
    }
}
