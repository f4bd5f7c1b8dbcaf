/*
 * Exposes user settings, presence and device state as observable display values and toggle
 * commands for a settings screen. Each property is derived from the state objects passed to the
 * constructor: booleans map to localized strings or icon names, CombineLatest joins profile
 * descriptions with absence, and the connection text merges the alarm button and badge states. The
 * toggle commands delegate to UserSettings tasks and take their can-execute flags from
 * UserSettings observables or from the alarm state.
 */
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using Acr.UserDialogs;
using ReactiveUI;
using SmartApp.Logic.SmartBadge;
using SmartApp.Model;
using SmartApp.Model.Enum;
using SmartApp.Resources;

namespace SmartApp.State
{
    public class UserSettingsView : ReactiveObject
    {
        private readonly UserSettings _userSettings;
        private readonly ActiveAlarmCircle _activeAlarmCircle;
        private readonly NotificationProfile _notificationProfile;
        private readonly NotificationProfileSending _notificationProfileSending;
        private readonly PreAlarmManual _preAlarmManual;
        private readonly PreAlarmManDown _preAlarmManDown;
        private readonly Absent _absent;
        private readonly Status _status;
        private readonly Telrivo _telrivo;
        private readonly BLEController _bLEController;

        public IObservable<bool> IsAbsent => _absent.IsAbsent;
        public IObservable<bool> Status => _status.StatusStatus;

        public IObservable<bool> IsSuspended => _userSettings.IsSuspended.AsObservable();
        public IObservable<bool> IsShowingLocation => _userSettings.IsShowingLocation.AsObservable();
        public IObservable<bool> DoubleTapEnabled => _userSettings.DoubleTapEnabled.AsObservable();
        public IObservable<bool> FallDetectionEnabled => _userSettings.FallDetectionEnabled.AsObservable();
        public IObservable<ShareLocationSetting> ShareLocationSetting => _userSettings.ShareLocationSetting.AsObservable();
        public IObservable<string> AbsentDescription => _absent.IsAbsent.Select(isAbsent => isAbsent ? Strings.absent_on : Strings.absent_off);

        /// <summary>
        /// A true status means busy here, giving "status_busy", while StatusDescription shows the
        /// offline text for the same true value; false gives "status_available" and the online
        /// text.
        /// </summary>
        public IObservable<string> StatusIcon => _status.StatusStatus.Select(status => status ? "status_busy" : "status_available");

        public IObservable<string> StatusDescription => _status.StatusStatus.Select(status => status ? Strings.status_offline: Strings.status_online);

        /// <summary>
        /// A null active circle gives an empty string rather than null, so bound text stays empty.
        /// </summary>
        public IObservable<string> CurrentAlarmCircle => _activeAlarmCircle.ActiveCircle.Select(a => a?.Name ?? "");
        /// <summary>
        /// Emits only after both the profile and absence sources have produced a value. While
        /// absent, the description is wrapped in the x_absent format, so a description D becomes
        /// String.Format(x_absent, D).
        /// </summary>
        public IObservable<string> CurrentNotificationProfile =>  Observable.CombineLatest(_notificationProfile.Current.Select(p => p.GetDescription()), _absent.IsAbsent, (profileDescription, isAbsent) => !isAbsent ? profileDescription : String.Format(Strings.x_absent, profileDescription));
        /// <summary>
        /// Same combination as CurrentNotificationProfile, but built from the sending profile and
        /// its sending description.
        /// </summary>
        public IObservable<string> CurrentNotificationProfileSending => Observable.CombineLatest(_notificationProfileSending.Current.Select(p => p.GetDescriptionForSending()), _absent.IsAbsent, (profileDescription, isAbsent) => !isAbsent ? profileDescription : String.Format(Strings.x_absent, profileDescription));

        public IObservable<string> CurrentManDownPreAlarm => _preAlarmManDown.Current.Select(p => p.GetDescriptionForManDown());
        public IObservable<string> CurrentManualPreAlarm => _preAlarmManual.Current.Select(p => p.GetDescriptionForManual());

        /// <summary>
        /// Emits nothing until all three sources have produced a value. The alarm button state
        /// takes precedence over the badge: its Connected and Scanning states pick the button
        /// strings, and any other non-default button state reports disconnected, so the badge is
        /// consulted only while the button state is its default value.
        /// </summary>
        public IObservable<string> BleDeviceConnectionState => Observable.CombineLatest(_telrivo.State, _bLEController.State, _bLEController.connectedDeviceName, (buttonState, badgeState, badgeName) =>
        {
            switch (buttonState)
            {
                case Telrivo.TelrivoState.Connected: return Strings.telrivo_alarm_button_connected;
                case Telrivo.TelrivoState.Scanning: return Strings.telrivo_alarm_button_scanning;
                default:
                    // Compared against default(TelrivoState) rather than a named member, so only
                    // the enum's zero value lets control fall through to the badge switch.
                    if (buttonState != default(Telrivo.TelrivoState)) return Strings.telrivo_alarm_button_disconnected;
                    break;
            }
            switch (badgeState)
            {
                case BLEController.BadgeState.Scanning: return Strings.ble_alarm_button_scanning;
                case BLEController.BadgeState.Connecting: return Strings.ble_alarm_button_connecting;
                // Connected and ConnectionLost insert the name from connectedDeviceName into their
                // format strings.
                case BLEController.BadgeState.Connected: return String.Format(Strings.ble_alarm_button_connected, badgeName);
                case BLEController.BadgeState.ConnectionLost: return String.Format(Strings.ble_alarm_button_connectionlost, badgeName);
                case BLEController.BadgeState.Disconnecting: return Strings.ble_alarm_button_disconnecting;
                // Badge states not listed here reuse the alarm button's disconnected text.
                default: return Strings.telrivo_alarm_button_disconnected;
            }
        });

        /// <summary>
        /// NotConnected and Scanning both offer the scan text, Connected offers disconnect, and any
        /// other state yields null.
        /// </summary>
        public IObservable<string> TelrivoScanOrDisconnect => _telrivo.State.Select(state =>
        {
            switch (state)
            {
                case Telrivo.TelrivoState.NotConnected: return Strings.telrivo_scan;
                case Telrivo.TelrivoState.Scanning: return Strings.telrivo_scan;
                case Telrivo.TelrivoState.Connected: return Strings.telrivo_disconnect;
                default: return null;
            }
        });

        public ReactiveCommand<Unit, Unit> ToggleIsShowingLocation { get; }
        public ReactiveCommand<Unit, Unit> ToggleDoubleTap { get; }
        public ReactiveCommand<Unit, Unit> ToggleSuspended { get; }
        public ReactiveCommand<Unit, Unit> ToggleAbsent { get; }
        public ReactiveCommand<Unit, Unit> ToggleFallDetection { get; }
        public ReactiveCommand<Unit, Unit> ToggleStatus { get; }

        /// <summary>
        /// userAlarm is not stored; it is used only to build the can-execute flag for ToggleAbsent.
        /// </summary>
        public UserSettingsView(UserSettings userSettings, ActiveAlarmCircle activeAlarmCircle, NotificationProfile notificationProfile, NotificationProfileSending notificationProfileSending, UserAlarm userAlarm, Absent absent, Telrivo telrivo, BLEController bLEController,PreAlarmManDown preAlarmManDown,PreAlarmManual preAlarmManual, Status status)
        {
            _userSettings = userSettings;
            _activeAlarmCircle = activeAlarmCircle;
            _notificationProfile = notificationProfile;
            _notificationProfileSending = notificationProfileSending;
            _absent = absent;
            _status = status;
            _telrivo = telrivo;
            _bLEController = bLEController;
            _preAlarmManDown = preAlarmManDown;
            _preAlarmManual = preAlarmManual;
            // Each command runs the matching UserSettings task and is enabled only while that
            // setting's override observable reports true.
            ToggleIsShowingLocation = ReactiveCommand.CreateFromTask(_userSettings.ToggleShowLocationStatus, _userSettings.CanOverrideHideLocation);
            ToggleDoubleTap = ReactiveCommand.CreateFromTask(_userSettings.ToggleDoubleTap, _userSettings.CanOverrideDoubleTap);
            ToggleSuspended = ReactiveCommand.CreateFromTask(_userSettings.ToggleSuspendStatus, _userSettings.CanOverrideOnOff);
            // Absence can be toggled only while the user is in no alarm; each IsInAnyAlarm value
            // is inverted to form the can-execute flag.
            ToggleAbsent = ReactiveCommand.CreateFromTask(_userSettings.ToggleAbsentStatus, userAlarm.IsInAnyAlarm().Select(inAlarm => !inAlarm));
            ToggleFallDetection = ReactiveCommand.CreateFromTask(_userSettings.ToggleFallDetection, _userSettings.CanOverrideFallDetection);
            // Observable.Return(true) makes the status toggle executable at all times.
            ToggleStatus = ReactiveCommand.CreateFromTask(_userSettings.ToggleStatusStatus, Observable.Return(true));
        }
    }
}
