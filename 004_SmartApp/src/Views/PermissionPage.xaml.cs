/*
 * Shows the device's permission and setting states and lets the user request each one. Each state
 * lives in a BehaviorSubject that the page exposes to the view model it creates. On activation the
 * page sets its binding context, checks once whether model-specific settings and critical alert
 * settings are available, and refreshes every other state. It refreshes again whenever the app
 * returns to the foreground and after each tap handler's request finishes. All refreshes run on
 * the main thread through UpdatePermisisons.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using SmartApp.Common;
using SmartApp.Resources;
using SmartApp.Utility;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmartApp.Views
{
    public partial class PermissionPage : ContentPage, IHeaderInfoSource, IActivatableSource
    {
        /// <summary>
        /// Assigned once in the constructor; every check and request on this page goes through it.
        /// </summary>
        private PermissionChecker _permissionChecker;

        /// <summary>
        /// A new header object is built on each read.
        /// </summary>
        public IHeaderInfo HeaderInfo => new SimplePageHeaderInfo(this, Strings.permission);
        public Activatable Activatable { get; } = new Activatable();

        /// <summary>
        /// BehaviorSubject replays its latest value to late subscribers, so bindings attached after
        /// a refresh still get the current state. Until the first refresh finishes, they see
        /// Unknown or false.
        /// </summary>
        public BehaviorSubject<PermissionStatus> LocationAlwaysPermissionStatus = new BehaviorSubject<PermissionStatus>(PermissionStatus.Unknown);
        public BehaviorSubject<PermissionStatus> MicrophonePemissionStatus = new BehaviorSubject<PermissionStatus>(PermissionStatus.Unknown);
        public BehaviorSubject<bool> IsBluetoothEnabled = new BehaviorSubject<bool>(false);
        public BehaviorSubject<PermissionStatus> SmsPermissionStatus = new BehaviorSubject<PermissionStatus>(PermissionStatus.Unknown);
        public BehaviorSubject<bool> IsOverlayEnabled = new BehaviorSubject<bool>(false);
        public BehaviorSubject<bool> IsBatteryOptimizationDisabled = new BehaviorSubject<bool>(false);
        public BehaviorSubject<PermissionStatus> IsBatteryOptimizationExtraDisabled = new BehaviorSubject<PermissionStatus>(PermissionStatus.Unknown);
        /// <summary>
        /// Pushed only on activation, not by UpdatePermissionValues, so it keeps its value across
        /// foreground returns and taps.
        /// </summary>
        public BehaviorSubject<bool> AreModelSpecificSettingsAvailable = new BehaviorSubject<bool>(false);
        public BehaviorSubject<bool> IsLocationImproveAccuracyEnabled = new BehaviorSubject<bool>(false);
        public BehaviorSubject<bool> IsMotionEnabled = new BehaviorSubject<bool>(false);
        public BehaviorSubject<bool> IsBackgroundRefreshEnabled = new BehaviorSubject<bool>(false);
        public BehaviorSubject<bool> IsNotificationEnabled = new BehaviorSubject<bool>(false);
        /// <summary>
        /// Like AreModelSpecificSettingsAvailable, this is set only when the page activates.
        /// </summary>
        public BehaviorSubject<bool> IsCriticalAlertSettingAvailable = new BehaviorSubject<bool>(false);
        public BehaviorSubject<bool> IsNotificationCriticalEnabled = new BehaviorSubject<bool>(false);


        public PermissionPage(PermissionChecker permissionChecker, IBackgroundState backgroundState)
        {
            _permissionChecker = permissionChecker;
            this.InitializeComponent();

            // Runs on each activation. The view model is created here and cleared in the dispose
            // callback, so each activation binds a fresh instance.
            this.Activatable.WhenActivated = (disposables) =>
            {           
                BindingContext = new PermissionPageViewModel(this);
                AreModelSpecificSettingsAvailable.OnNext(_permissionChecker.CheckModelSpecificSettingsAvailability());
                IsCriticalAlertSettingAvailable.OnNext(_permissionChecker.CheckCriticalAlertSettingAvailable());
               
                // Initial refresh, so statuses replace their Unknown/false defaults without
                // waiting for a foreground event.
                this.UpdatePermisisons();

                disposables.OnDispose( () => 
                {
                    BindingContext = null;
                });     
                
                // DistinctUntilChanged passes only changes. For events true, true, false, true it
                // emits true, false, true, so the refresh runs twice. That covers the user coming
                // back from system settings.
                var disposable = backgroundState.IsForegroundEvents()
                        .DistinctUntilChanged()
                        .Subscribe((isUIRunning) => 
                        {
                            if (isUIRunning) 
                            {
                                this.UpdatePermisisons();
                            }
                        });
                        
                // Tying the subscription to the activation's disposables stops foreground
                // refreshes once the page is deactivated.
                disposables.Add(disposable);                
            };
        }

        /// <summary>
        /// Fire-and-forget: callers return at once, and the refresh runs later on the main thread,
        /// where the subjects' updates reach the bound UI.
        /// </summary>
        private void UpdatePermisisons()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {                     
                await UpdatePermissionValues();           
            });
        }

        /// <summary>
        /// The checks run one after another, and each subject is updated as soon as its own check
        /// completes, so the UI fills in step by step rather than all at once.
        /// </summary>
        private async Task UpdatePermissionValues()
        {
            LocationAlwaysPermissionStatus.OnNext(await _permissionChecker.CheckLocationAlwaysPermissionViewModel());
            MicrophonePemissionStatus.OnNext(await _permissionChecker.CheckMicrophonePermission());
            SmsPermissionStatus.OnNext(await _permissionChecker.CheckSmsSendPermission());
            IsOverlayEnabled.OnNext(_permissionChecker.CheckOverlayPermissionEnabled());
            IsBatteryOptimizationDisabled.OnNext(_permissionChecker.CheckBatteryOptmizationDisabled());
            IsBluetoothEnabled.OnNext(_permissionChecker.CheckBluetoothEnabled());
            IsMotionEnabled.OnNext( _permissionChecker.CheckMotionEnabled());
            IsBackgroundRefreshEnabled.OnNext(_permissionChecker.CheckBackgroundRefreshEnabled());
            IsNotificationEnabled.OnNext(_permissionChecker.CheckNotificationsEnabled());
            IsNotificationCriticalEnabled.OnNext(await _permissionChecker.CheckCriticalAlertsEnabled());
            IsLocationImproveAccuracyEnabled.OnNext(_permissionChecker.CheckLocationImproveAccuracyEnabled());
        }



        /// <summary>
        /// Each tap handler awaits its request and then refreshes all states, not just the one
        /// tapped, since a single request can affect more than one status.
        /// </summary>
        private async void LocationAlways_Tapped(object sender, EventArgs e)
        {           
            await _permissionChecker.CheckAndRequestLocationWhenInUseAlwaysPermission();
            UpdatePermisisons();
        }        

        private async void LocationImproveAccuracy_Tapped(object sender, EventArgs e)
        {
            await _permissionChecker.CheckAndRequestImproveAccuracyEnabled();
            UpdatePermisisons();
        }

        private async void Microphone_Tapped(object sender, EventArgs e)
        {
            await _permissionChecker.CheckAndRequestMicrophonePermission();
            UpdatePermisisons();
        }

        private async void SMS_Tapped(object sender, EventArgs e)
        {
            await _permissionChecker.CheckAndRequestSendSmsPermission();
            UpdatePermisisons();
        }

        private async void Overlay_Tapped(object sender, EventArgs e)
        {
            await _permissionChecker.CheckAndRequestOverlayPermissionEnabled();
            UpdatePermisisons();
        }

        private async void BatteryOptimization_Tapped(object sender, EventArgs e)
        {
            await _permissionChecker.CheckAndRequestBatteryOptmizationDisabled();
            UpdatePermisisons();
        }

        /// <summary>
        /// Afterwards only the regular states are refreshed. AreModelSpecificSettingsAvailable is
        /// not rechecked here.
        /// </summary>
        private async void ModelSpecificSettings_Tapped(object sender, EventArgs e)
        {
            await _permissionChecker.CheckAndRequestModelModelSpecificSettings();
            UpdatePermisisons();
        }

    

        /// <summary>
        /// Same pattern: request first, then a full refresh.
        /// </summary>
        private async void Bluetooth_Tapped(object sender, EventArgs e)
        {
            await _permissionChecker.CheckAndRequestBluetoothEnabled();
            UpdatePermisisons();
        }

        private async void Motion_Tapped(object sender, EventArgs e)
        {
             await _permissionChecker.CheckAndRequestMotionEnabled();
             UpdatePermisisons();
        }

        private async void BackgroundRefresh_Tapped(object sender, EventArgs e)
        {
            await _permissionChecker.CheckAndRequestBackgroundRefreshEnabled();
            UpdatePermisisons();
        }

        /// <summary>
        /// The foreground subscription refreshes again if this request sends the user out of the
        /// app.
        /// </summary>
        private async void Notification_Tapped(object sender, EventArgs e)
        {
            await _permissionChecker.CheckAndRequestNotificationsEnabled();
            UpdatePermisisons();
        }
    }
}
