using System;
using System.Globalization;
using System.Net;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Xamarin.Essentials;
using SmartApp.Resources;
using SmartApp.Utility.UserDialogsEx;
using Xamarin.Forms;

namespace SmartApp.Utility {
    public static class Utility {
        //Re-maps a number from one range to another
        // From: http://mathworld.wolfram.com/Map.html http://forum.arduino.cc/index.php?topic=3922.0
        public static double Map(double x, double in_min, double in_max, double out_min, double out_max) {
            // Example: x=5 from 0..10 to 0..100 gives 50. Equal in_min and in_max divide by zero.
            return (x - in_min) * (out_max - out_min) / (in_max - in_min) + out_min;
        }

        public static Task ShowApiLoading(string message, Func<Task> task) {
            // Runs on the thread pool, so task starts off the main thread.
            return Task.Run(async () => {
                await UserDialogs.Instance.CreateOrUpdateProgressDialog(message);
                try {
                    await task();
                }
                catch (Common.ApiException ex) {
                    // Only ApiException is caught; other exceptions fault the returned task after
                    // the dialog is cleaned up.
                    ShowApiError(ex);
                }
                finally {
                    UserDialogs.Instance.CleanUpProgressDialog();
                }
            }).FailFastOnException();
        }

        public static void ShowApiError(this Common.ApiException ex) {
            ShowError(ex.Message);
        }

        // A toast, since many callers are background loops that would stack dialogs.
        public static void ShowError(string message) {
            UserDialogs.Instance.ToastSafe(message);
        }

        public static void RunOnMainThread(Action action) {
            if (MainThread.IsMainThread) {
                action();
            }
            else {
                MainThread.BeginInvokeOnMainThread(action);
            }
        }

        public static async Task RunOnMainThreadAsync(Func<Task> action) {
            if (MainThread.IsMainThread) {
                await action();
            }
            else {
                // The posted lambda is async void, so its result and errors are carried back
                // through this source.
                var tcs = new TaskCompletionSource<object>();

                MainThread.BeginInvokeOnMainThread(async () => {
                    try {
                        await action();
                        tcs.TrySetResult(null);
                    }
                    catch (Exception ex) {
                        tcs.TrySetException(ex);
                    }
                });

                await tcs.Task;
            }
        }

        public static string DateTimeToString(this DateTimeOffset time) {
            // Compares the local date of the time with today's local date.
            var today = time.LocalDateTime.Date;
            if (today.Equals(System.DateTime.Now.Date)) {
                return time.ToLocalTime().ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern);
            }

            return time.ToLocalTime().ToString("g");
        }

        /**
	     * Open a uri and if the app required is not found, offer an app from the store
	     */

        public static void OpenUri(Uri uri) {
            OpenUri(uri, Strings.open_uri_error);
        }

        public static void OpenUri(Uri uri, string messageOnError) {
            Device.InvokeOnMainThreadAsync(async () => {
                try {
                    // Attempt to open the URI
                    await Launcher.OpenAsync(uri);
                }
                catch (Exception) {
                    // Could not open the URI
                    UserDialogs.Instance.ToastSafe(messageOnError);
                }
            });
        }

        /**
	     * Open a uri if it is reachable. Returns whether the uri is reachable and shows a toast if not
	     */

        public static async Task<bool> OpenUriCheckReachable(Uri uri) {
            await UserDialogs.Instance.ShowLoadingSpinner();
            // Short pause so the spinner can appear before the reachability check.
            await Task.Delay(TimeSpan.FromMilliseconds(100));
            // Runs on the thread pool and may take up to five seconds.
            var reachable = await Task.Run(() => IsUrlReachable(uri));
            UserDialogs.Instance.HideLoadingSpinner();
            if (reachable) {
                OpenUri(uri);
            }

            return reachable;
        }

        private static bool IsUrlReachable(Uri uri) {
            var result = false;
            try {
                var webRequest = (HttpWebRequest)HttpWebRequest.Create(uri);
                webRequest.Timeout = (int)TimeSpan.FromSeconds(5).TotalMilliseconds;
                using (var response = (HttpWebResponse)webRequest.GetResponse()) {
                    // Only status 200 counts as reachable; redirects ending elsewhere or other 2xx
                    // codes do not.
                    if (response.StatusCode == HttpStatusCode.OK) {
                        result = true;
                    }
                }
            }
            catch (Exception) {
                // ignored
            }

            return result;
        }
        
        public static async Task WaitToEnterForeground(Common.IBackgroundState backgroundState) {
            var tcs = new TaskCompletionSource<Unit>();
            var events = (backgroundState.IsForegroundEvents().Subscribe(f => {
                tcs.TrySetResult(Unit.Default);
            }));
            await tcs.Task;
            // Reached only once a foreground event arrives; otherwise the task never completes.
            events.Dispose();
        }
    }
}
