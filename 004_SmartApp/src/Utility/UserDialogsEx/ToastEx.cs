/*
 * Wraps toasts so they are shown only while the app is in the foreground; otherwise ToastSafe
 * returns null instead of a disposable, so callers must allow for null. The string overload falls
 * back to the library's default duration when none is given.
 */
using System;
using Acr.UserDialogs;
using SmartApp.Common;

namespace SmartApp.Utility.UserDialogsEx
{
    public static class ToastEx
    {
        public static IDisposable ToastSafe(this IUserDialogs userDialogs, string title, TimeSpan? duration = null)
        {
            var toastConfig = new ToastConfig(title) { Duration = duration ?? ToastConfig.DefaultDuration };
            return userDialogs.ToastSafe(toastConfig);
        }

        public static IDisposable ToastSafe(this IUserDialogs userDialogs, ToastConfig toastConfig)
        {
            var backgroundState = DI.Get<SmartApp.Common.IBackgroundState>();
            if (backgroundState.GetState() != SmartApp.Common.EBackgroundState.Foreground)
            {
                // Only foreground should create dialogs
                return null;
            }
            return userDialogs.Toast(toastConfig);
        }
    }
}
