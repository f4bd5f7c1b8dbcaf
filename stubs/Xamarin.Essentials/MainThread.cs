// Stand-in for Xamarin.Essentials.MainThread on this platform: the main thread of Xamarin.Forms' Device.PlatformServices.
using System;
using Xamarin.Forms;

namespace Xamarin.Essentials
{
    public static class MainThread
    {
        public static bool IsMainThread => !Device.IsInvokeRequired;

        public static void BeginInvokeOnMainThread(Action action) => Device.BeginInvokeOnMainThread(action);
    }
}
