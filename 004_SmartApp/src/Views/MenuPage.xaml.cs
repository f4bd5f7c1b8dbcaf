/*
 * Code-behind for a settings menu page. Its services arrive through property injection in the
 * constructor. Each tap handler fires a reactive toggle command on the bound settings view, pushes
 * another page, or shows an action sheet and calls the matching service. Permission flags on
 * UserSettings decide which notification and pre-alarm choices take effect, and a denied choice
 * ends in an alert. Bluetooth taps share two cancellation sources with the scan helpers, so a tap
 * during a scan cancels the scan that ConnectTelrivo or ConnectBadge started.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using ReactiveUI;
using ReactiveUI.XamForms;
using SmartApp.Common;
using SmartApp.Logic.SmartBadge;
using SmartApp.Resources;
using SmartApp.State;
using SmartApp.Utility;
using SmartApp.Utility.UserDialogsEx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmartApp.Views
{
    public partial class MenuPage : ReactiveContentPage<ReactiveObject>, IHeaderInfoSource, IActivatableSource
    {
        /// <summary>
        /// These settable properties are filled by DI.Inject in the constructor and are not
        /// assigned anywhere else in this class, so every handler relies on injection having set
        /// them.
        /// </summary>
        public Alerts Alerts { get; set; }
        public Settings Settings { get; set; }
        public UserSession UserSession { get; set; }
        public UserSettings UserSettings { get; set; }
        public UserSettingsView UserSettingsView { get; set; }
        public UserAlarm UserAlarm { get; set; }
        public API API { get; set; }
        public Telrivo Telrivo { get; set; }
        public ActiveAlarmCircle ActiveAlarmCircle { get; set; }
        public NotificationProfile NotificationProfile { get; set; }
        public NotificationProfileSending NotificationProfileSending { get; set; }
        public PreAlarmManual PreAlarmManual { get; set; }
        public PreAlarmManDown PreAlarmManDown { get; set; }
        public BLEController BleController { get; set; }
        public Observer Observer { get; set; }
        public PermissionChecker PermissionChecker { get; set; }
        public IBackgroundState BackgroundState { get; set; }

        /// <summary>
        /// A new header info object wrapping this page is created on each read.
        /// </summary>
        public IHeaderInfo HeaderInfo => new MenuHeaderInfo(this);

        public Activatable Activatable { get; } = new Activatable();

        /// <summary>
        /// ConnectTelrivo sets this before scanning, and Bluetooth_Tapped cancels and clears it
        /// when a tap arrives during a scan; scanningCtsBadge does the same job for ConnectBadge.
        /// </summary>
        CancellationTokenSource scanningCts;
        CancellationTokenSource scanningCtsBadge;

        public MenuPage()
        {
            // Injection must come first, because the next line reads UserSettingsView, and the
            // XAML bindings built by InitializeComponent resolve against that binding context.
            DI.Inject(this);

            BindingContext = UserSettingsView;

            InitializeComponent();

            // When activation ends, the disposal callback clears ViewModel, so the page drops its
            // view model reference each time.
            Activatable.WhenActivated = disposable =>
            {
                disposable.OnDispose(() =>
                {
                    ViewModel = null;
                });
            };
        }

        private void ShowLocation_Tapped(object sender, EventArgs e)
        {
            // Execute returns an observable that does nothing until subscribed, so the Subscribe
            // call is what runs the toggle; the same holds for the four handlers below.
            UserSettingsView.ToggleIsShowingLocation.Execute().Subscribe();
        }

        private void DoubleTap_Tapped(object sender, EventArgs e)
        {
            UserSettingsView.ToggleDoubleTap.Execute().Subscribe();
        }

        private void IsSuspended_Tapped(object sender, EventArgs e)
        {
            UserSettingsView.ToggleSuspended.Execute().Subscribe();
        }

        private void Absent_Tapped(object sender, EventArgs e)
        {
            UserSettingsView.ToggleAbsent.Execute().Subscribe();
        }

        private void Status_Tapped(object sender, EventArgs e)
        {
            UserSettingsView.ToggleStatus.Execute().Subscribe();
        }

        private void About_Tapped(object sender, EventArgs e)
        {
            // The navigation task is not awaited, so the handler returns as soon as the push
            // begins.
            Navigation.PushAsync(new AboutPage());
        }

        private void Permission_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new PermissionPage(PermissionChecker, BackgroundState));
        }

        private async void NotificationProfile_Tapped(object sender, EventArgs e)
        {
            // If neither override flag is set, the sheet is never shown. If only one is set, the
            // sheet still lists both modes and the other choice ends in the no-permission alert.
            if (!UserSettings.CanOverrideNotificationProfile.Value && !UserSettings.CanOverrideNotificationProfileSending.Value)
                return;

            // The options are nullable mode values, and each label comes from GetDescription, or
            // an empty string for null; the check below treats a null result as no choice.
            var result = await UserDialogs.Instance.ActionSheetAsync
            (
                Strings.choose_notification_profile_mode, NotificationModes.Cast<NotificationMode.Mode?>(),
                p => p?.GetDescription() ?? ""
            );

            if (result == null)
                return;

            if (result == NotificationMode.Mode.Receiver)
            {
                if (UserSettings.CanOverrideNotificationProfile.Value)
                {
                    NotificationProfile.ChooseNewNotificationProfile();
                }
                else
                {
                    await UserDialogs.Instance.AlertAsync(
                        Strings.no_permission_to_override,
                        Strings.no_permission,
                        Strings.oke_button);
                }
            }
            else if (result == NotificationMode.Mode.Sender)
            {
                if (UserSettings.CanOverrideNotificationProfileSending.Value)
                {
                    NotificationProfileSending.ChooseNewNotificationProfile();
                }
                else
                {
                    await UserDialogs.Instance.AlertAsync(
                        Strings.no_permission_to_override,
                        Strings.no_permission,
                        Strings.oke_button);
                }
            }
        }

        /// <summary>
        /// This list is built anew on each read, and its order (Receiver, then Sender) is the order
        /// of the sheet's options.
        /// </summary>
        IList<NotificationMode.Mode?> NotificationModes => new List<NotificationMode.Mode?>
        {
            NotificationMode.Mode.Receiver,
            NotificationMode.Mode.Sender
        };

        private async void PreAlarm_Tapped(object sender, EventArgs e)
        {
            // Gating works as it does for notification profiles: fall detection permission governs
            // Mandown and manual permission governs Manual.
            if (!UserSettings.CanOverridePreAlarmManual.Value && !UserSettings.CanOverrideFallDetection.Value)
                return;

            var result = await UserDialogs.Instance.ActionSheetAsync
            (
                Strings.choose_pre_alarm_mode, PreAlarmModes.Cast<PreAlarmMode.Mode?>(),
                p => p?.GetDescription() ?? ""
            );

            if (result == null)
                return;

            // Example: with CanOverrideFallDetection false and CanOverridePreAlarmManual true,
            // picking Mandown shows the alert, while picking Manual calls UpdateManualPreAlarm.
            if (result == PreAlarmMode.Mode.Mandown)
            {
                if (UserSettings.CanOverrideFallDetection.Value)
                {
                    PreAlarmManDown.UpdateMandownPreAlarm();
                }
                else
                {
                    await UserDialogs.Instance.AlertAsync(
                        Strings.no_permission_to_override,
                        Strings.no_permission,
                        Strings.oke_button);
                }
            }
            else if (result == PreAlarmMode.Mode.Manual)
            {
                if (UserSettings.CanOverridePreAlarmManual.Value)
                {
                    PreAlarmManual.UpdateManualPreAlarm();
                }
                else
                {
                    await UserDialogs.Instance.AlertAsync(
                        Strings.no_permission_to_override,
                        Strings.no_permission,
                        Strings.oke_button);
                }
            }
        }

        IList<PreAlarmMode.Mode?> PreAlarmModes => new List<PreAlarmMode.Mode?>
        {
            PreAlarmMode.Mode.Mandown,
            PreAlarmMode.Mode.Manual
        };

        /// <summary>
        /// A tap during an active alarm is ignored without any dialog.
        /// </summary>
        private async void AlarmCircle_Tapped(object sender, EventArgs e)
        {
            // 只有在非SOS时才可以切换
            if (!UserAlarm.IsInAlarm)
            {
                await ActiveAlarmCircle.ChooseNewAlarmCircle();
            }
        }

        private async void Bluetooth_Tapped(object sender, EventArgs e)
        {
            // A tap while either device kind is scanning acts as a cancel. Both sources are
            // cancelled and nulled, whichever one started the scan, and nothing else happens on
            // that tap.
            if (Telrivo.CurrentState == State.Telrivo.TelrivoState.Scanning || BleController.CurrentState == BLEController.BadgeState.Scanning)
            {
                scanningCts?.Cancel();
                scanningCts = null;
                scanningCtsBadge?.Cancel();
                scanningCtsBadge = null;
                return;
            }

            // badge已连接
            if (BleController.CurrentState != BLEController.BadgeState.Disconnected
                || Telrivo.CurrentState == State.Telrivo.TelrivoState.Connected)
            {

                // Both connected cases share one confirmation. If Telrivo is connected it is
                // forgotten, otherwise the badge is disconnected, so when both are connected only
                // Telrivo is dropped by this tap.
                bool confirm = await UserDialogs.Instance.ConfirmAsync(Strings.telrivo_disconnect_current_button,
                    Strings.telrivo_disconnect, Strings.yes_button, Strings.no_button);
                if (confirm)
                {
                    if (Telrivo.CurrentState == State.Telrivo.TelrivoState.Connected)
                        Telrivo.Forget();
                    else
                        await BleController.DisconnectDevice();
                }
            }

            // badge未连接，尝试连接新设备
            else if (BleController.CurrentState == BLEController.BadgeState.Disconnected
                     || Telrivo.CurrentState == State.Telrivo.TelrivoState.NotConnected)
            {

                // This branch is reached only when the badge is Disconnected and Telrivo is not
                // Connected, because the first branch takes every other case.
                var options = new string[] {Strings.bluetooth_badge, Strings.bluetooth_button};
                var result = await UserDialogs.Instance.ActionSheetAsync(Strings.bluetooth_title, Strings.cancel,
                    null, null, options);

                // Matching is by label text, so the cancel label matches neither option and the
                // tap ends without action.
                if (result.Equals(Strings.bluetooth_badge))
                {
                    await ConnectBadge();
                }
                else if (result.Equals(Strings.bluetooth_button))
                {
                    await ConnectTelrivo();
                }
            }
        }

        async Task ConnectTelrivo()
        {
            // Scanning starts only from NotConnected, and the new source replaces any earlier one.
            // Cancellation from a later Bluetooth tap surfaces here as OperationCanceledException,
            // which is swallowed so the tap ends quietly.
            if (Telrivo.CurrentState == State.Telrivo.TelrivoState.NotConnected)
            {
                scanningCts = new CancellationTokenSource();

                try
                {
                    await Telrivo.Scan(scanningCts.Token);
                }
                catch (OperationCanceledException)
                {
                }
            }
        }

        async Task ConnectBadge()
        {
            // Badge scanning is allowed from either Disconnected or ConnectionLost.
            if (BleController.CurrentState == BLEController.BadgeState.Disconnected ||
                BleController.CurrentState == BLEController.BadgeState.ConnectionLost
            )
            {
                scanningCtsBadge = new CancellationTokenSource();
                // Unlike ConnectTelrivo, this method catches no OperationCanceledException, so how
                // a cancelled scan ends depends on StartScanning.
                var scanResult = await BleController.StartScanning(scanningCtsBadge.Token);

                // we need to pick the correct device
                if (scanResult != null && scanResult.Count > 0)
                {
                    // sorting cause it can happen that two devices appear with in the same second
                    scanResult.Sort();

                    // The sorted list becomes the sheet's options in the same order, so entries
                    // found at the same moment still show in a stable order.
                    var result = await UserDialogs.Instance.ActionSheetAsync(Strings.ble_devices_found,
                        Strings.cancel, null, null, scanResult.ToArray());


                    // The answer is the chosen label, and any label other than cancel is passed to
                    // ConnectToDevice as the device to connect.
                    if (result != Strings.cancel)
                    {
                        bool connectionSuccessful = await BleController.ConnectToDevice(result);

                        // not connected with badge, show user an error
                        if (!connectionSuccessful)
                        {
                            // A failed connection shows a non-blocking toast, and no retry is
                            // made.
                            UserDialogs.Instance.ToastSafe(Strings.bluetooth_error);
                        }
                    }
                }
            }
        }

        private void Manage_Tapped(object sender, EventArgs e)
        {
            // This path is appended to the environment's base URL, ahead of the token fragment.
            OpenPortal("/app/home");
        }

        private void OpenPortal(string path)
        {
            // Login and URL building run inside the loading helper's callback. Only ApiException
            // is caught here, so the NotSupportedException for an unmapped environment passes out
            // of this callback.
            Utility.Utility.ShowApiLoading(Strings.logging_in_portal, async () =>
            {
                try
                {
                    var result = await API.LoginPortal();
                    // The login response is read as a JSON object, and its "token" field is
                    // converted to a string.
                    var token = result["token"].ToObject<string>();
                    string url = null;
                    switch (Settings.ServerEnvironment)
                    {
                        case Common.API.Environment.Production: url = "https://portal.alarmhub.example"; break;
                        case Common.API.Environment.Test: url = "https://portal-test.alarmhub.example"; break;
                        case Common.API.Environment.Development: url = "https://portal-dev.alarmhub.example"; break;
                        case Common.API.Environment.Local: url = "http://192.168.1.1:4200"; break;
                        default: throw new NotSupportedException();
                    }
                    // Example: path "/app/home" with token T in the Test environment gives the
                    // test base URL followed by "/app/home#T". Because the token sits after "#",
                    // it is a fragment and is not sent in the HTTP request for the page.
                    Utility.Utility.OpenUri(new Uri(url + path + "#" + token));
                }
                catch (ApiException e)
                {
                    // API failures are shown to the user through ShowApiError instead of
                    // propagating out of the callback.
                    Utility.Utility.ShowApiError(e);
                }
            });
        }
    }
}
