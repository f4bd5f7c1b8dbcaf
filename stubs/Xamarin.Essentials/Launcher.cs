// Stand-in for Xamarin.Essentials Launcher, Share and PhoneDialer on this platform: each writes what it was given
// to the console and keeps the last one.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Launcher
    {
        public static Uri LastUri { get; private set; }

        public static Task OpenAsync(Uri uri)
        {
            LastUri = uri;
            Console.WriteLine($"[launcher] open {uri.OriginalString}");
            return Task.CompletedTask;
        }
    }

    public static class Share
    {
        public static string LastText { get; private set; }

        public static Task RequestAsync(string text)
        {
            LastText = text;
            Console.WriteLine($"[share] {text}");
            return Task.CompletedTask;
        }
    }

    public static class PhoneDialer
    {
        public static string LastNumber { get; private set; }

        public static void Open(string number)
        {
            LastNumber = number;
            Console.WriteLine($"[dialer] {number}");
        }
    }
}
