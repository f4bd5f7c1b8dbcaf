/*
 * Debug settings page whose tap handlers act on injected services: clearing alerts, switching the
 * API environment, resetting the Firebase token, uploading badge assets or firmware, and testing
 * tracking events. CollectDebug_Tapped fetches one server state and picks the endpoint from the
 * current alarm or the active page. It adds the settings dump and the recent logs, capped in
 * length, and shares the result. The two tracking handlers do their waiting off the UI thread and
 * return to the main thread only to update the cells. BindingContext is set to the page only while
 * it is activated.
 */
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Xamarin.Forms;
using Newtonsoft.Json;
using System.Diagnostics;
using Xamarin.Forms.Xaml;
using SmartApp.State;
using Acr.UserDialogs;
using SmartApp.Common;
using SmartApp.Views;
using System.Threading.Tasks;
using SmartApp.Logic.SmartBadge;
using SmartApp.Utility;
using SmartApp.Utility.UserDialogsEx;
using System.IO.Compression;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Numerics;
using Newtonsoft.Json.Linq;
using Xamarin.Essentials;
using Plugin.BLE;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;
using Plugin.BLE.Abstractions.Exceptions;

namespace SmartApp.Views
{
    public partial class DebugPage : ContentPage, IHeaderInfoSource, IActivatableSource
    {
        public IHeaderInfo HeaderInfo => new SimplePageHeaderInfo(this, "Debug");

        public Alerts alerts { get; set; }
        public API API { get; set; }
        public Settings settings { get; set; }
        public Drateza drateza { get; set; }
        public UserSession userSession { get; set; }
        public BLEController bleController { get; set; }
        public UserAlarm userAlarm { get; set; }
        public ActivePageView ActivePage { get; set; }

        public Activatable Activatable { get; } = new Activatable();

        public DebugPage()
        {
            // Injection fills the service properties and has to run before the settings and
            // tracking reads just below, or those reads fail on unset properties.
            DI.Inject(this);
            InitializeComponent();

            serverEnvironmentTextCell.Detail = settings.ServerEnvironment.ToString();

            sendTrackingEvents.Text = $"Send {TrackingTest.Shared.TrackingLogger.Count} events";
            setTrackingUser.Detail = TrackingTest.Shared.TrackingLogger.User;

            // Binding is set on each activation and cleared on disposal, so the page is not bound
            // while inactive.
            Activatable.WhenActivated = disposables =>
            {
                BindingContext = this;
                disposables.OnDispose(() => BindingContext = null);
            };
        }

        public void ClearInbox_Tapped(object sender, System.EventArgs e)
        {
            alerts.Clear();
            UserDialogs.Instance.ToastSafe("Inbox cleared...");
        }

        public void CollectDebug_Tapped(object sender, System.EventArgs e)
        {
            Utility.Utility.ShowApiLoading("Collecting debug information...", async () =>
            {
                var debugString = "State from server:\n";
                try
                {
                    JToken state;
                    // The value -1 means there is no current alarm. Otherwise the alarm itself is
                    // fetched, and the active page is ignored.
                    if (settings.CurrentAlarmId != -1)
                    {
                        state = await API.GetAlarm(settings.CurrentAlarmId);
                    }
                    else
                    {
                        // ResponderPage and any page not listed both use the current alarm circle
                        // info.
                        switch (ActivePage.CurrentActivePage)
                        {
                            case Model.Enum.EContentPage.ResponderPage:
                                state = await API.GetInfoCurrentAlarmCircle();
                                break;
                            case Model.Enum.EContentPage.FriendsPage:
                                state = await API.GetFriends();
                                break;
                            case Model.Enum.EContentPage.ObserverPage:
                                state = await API.GetObservers();
                                break;
                            default:
                                state = await API.GetInfoCurrentAlarmCircle();
                                break;
                        }
                    }
                    debugString += state.ToString(Formatting.Indented);
                }
                catch (ApiException)
                {
                    debugString += "\nError: Unable to get state from server";
                }

                debugString += $"\n\n\nSettings:\n{settings.Debug}";

                var logs = Logger.GetRecentLogs();
                // Only the newest part of the log is kept. For example, a 150000-character log
                // keeps its last 100000 characters, with the truncation marker placed in front.
                int maxLength = 100000;
                if (logs.Length > maxLength)
                {
                    logs = "...TRUNCATED... " + logs.Substring(logs.Length - maxLength);
                }
                debugString += $"\n\n\nLog file: {logs}";

                // The text is built inside the loading callback, and the share sheet is opened
                // from the main thread.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Share.RequestAsync(debugString);
                });
            });
        }

        public void ViewLogs_Tapped(object sender, System.EventArgs e)
        {
            Navigation.PushAsync(new DebugLogPage());
        }

        public void ServerEnvironment_Tapped(object sender, System.EventArgs e)
        {
            userSession.ChooseApiEnvironment();
        }

        public void ResetFirebase_Tapped(object sender, System.EventArgs e)
        {
            DI.Get<ILocalNotificationService>().ResetFirebase();
            UserDialogs.Instance.ToastSafe("Firebase token reset...");
        }

        public void BadgeImages_Tapped(object sender, System.EventArgs e)
        {
            bleController.UploadFontsAndIcons();
        }

        public void BadgeFirmware_Tapped(object sender, System.EventArgs e)
        {
            bleController.UploadFirmware();
        }

        public void SendTrackingEvents_Tapped(object sender, System.EventArgs e)
        {
            // The button is disabled so a second tap cannot start another send while one is
            // running.
            sendTrackingEvents.IsEnabled = false;
            sendTrackingEvents.Text = "Sending...";
            Task.Run(async () =>
            {
                try
                {
                    await TrackingTest.Shared.TrackingLogger.SendEvents();
                }
                finally
                {
                    // Because this runs in finally, the button is re-enabled and its count
                    // refreshed even if SendEvents throws. The count shown is read again after the
                    // send.
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        sendTrackingEvents.Text = $"Send {TrackingTest.Shared.TrackingLogger.Count} events";
                        sendTrackingEvents.IsEnabled = true;
                    });
                }
            });
        }

        void SetTrackingUser_Tapped(object sender, System.EventArgs e)
        {
            // The prompt is awaited on a background task. Only the cell update is sent back to the
            // main thread, and a cancelled prompt leaves the user unchanged.
            Task.Run(async () =>
            {
                var result = await UserDialogs.Instance.PromptAsync(new PromptConfig
                {
                    Text = TrackingTest.Shared.TrackingLogger.User
                });
                if (result.Ok)
                {
                    TrackingTest.Shared.TrackingLogger.User = result.Value;
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        setTrackingUser.Detail = result.Value;
                    });
                }
            });
        }
    }
}
