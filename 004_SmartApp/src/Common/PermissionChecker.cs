/*
 * Checks, requests and reports the device permissions and settings the app needs, partly through
 * Xamarin.Essentials permissions and partly through an injected ILocalPermissionService for
 * platform-specific settings. Each CheckAndRequest method reads the current state first and
 * returns at once when it is already satisfied. Otherwise it asks the user or opens a settings
 * page, and usually re-checks. The two location check methods push their results into
 * BehaviorSubjects. These feed both the IsLocationPermissionGranted stream and the synchronous
 * isLocationPermissionGranted property. Until a check runs, both subjects hold Unknown.
 */
using Newtonsoft.Json.Linq;
using ReactiveUI;
using System;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;
using System.Threading;
using SmartApp.Resources;

namespace SmartApp.Common
{
    public class PermissionChecker
    {
        private const string TAG = "PERMISSIONCHECK";

        private readonly ILocalPermissionService _localPermissionService;
        private readonly IBackgroundState _backgroundState;

        /// <summary>
        /// Latest LocationAlways status; only CheckLocationAlwaysPermission publishes to it, so it
        /// stays Unknown until that method has run once.
        /// </summary>
        private BehaviorSubject<PermissionStatus> LocationAlwaysPermissionStatus = new BehaviorSubject<PermissionStatus>(PermissionStatus.Unknown);
        /// <summary>
        /// Latest LocationWhenInUse status; only CheckLocationWhenInUsePermission publishes to it,
        /// so it stays Unknown until that method has run once.
        /// </summary>
        private BehaviorSubject<PermissionStatus> LocationWhenInUsePermissionStatus = new BehaviorSubject<PermissionStatus>(PermissionStatus.Unknown);

        /// <summary>
        /// Yields true when Always is granted, or when WhenInUse is granted while the app is in the
        /// foreground. Example: Always=Denied and WhenInUse=Granted gives true in the foreground
        /// and false once the foreground flag turns false. CombineLatest emits nothing until all
        /// three sources have produced a value, so the first emission also waits on
        /// IsForegroundEvents.
        /// </summary>
        public IObservable<bool> IsLocationPermissionGranted()
        {
            // DistinctUntilChanged drops repeated identical statuses from repeated checks, so only
            // real status changes or foreground events trigger a new evaluation.
            return Observable.CombineLatest(LocationAlwaysPermissionStatus.DistinctUntilChanged(), 
                LocationWhenInUsePermissionStatus.DistinctUntilChanged(), _backgroundState.IsForegroundEvents(), (locationAlwaysPermissionStatus,
                locationWhenInUsePermissionStatus, isInForeground) =>
                {
                    if (locationAlwaysPermissionStatus == PermissionStatus.Granted ||
                        (locationWhenInUsePermissionStatus == PermissionStatus.Granted && isInForeground))
                    {
                        return true;
                    }
                    return false;
                });
        }

        /// <summary>
        /// Synchronous snapshot of the same rule, read from the subjects' current values and the
        /// current background state; it is false while both statuses are still Unknown.
        /// </summary>
        public bool isLocationPermissionGranted
        {
            get
            {
                return LocationAlwaysPermissionStatus.Value == PermissionStatus.Granted ||
                       (LocationWhenInUsePermissionStatus.Value == PermissionStatus.Granted &&
                        _backgroundState.GetState() == EBackgroundState.Foreground);
            }

        }

        public PermissionChecker(ILocalPermissionService localPermissionService, IBackgroundState backgroundState)
        {
            _localPermissionService = localPermissionService;
            _backgroundState = backgroundState;
        }

        /// <summary>
        /// Runs the prompts one after another, each awaited, with the location flow first. Results
        /// are discarded, so a refused item does not stop the later ones. Motion, background
        /// refresh and model-specific settings are not part of this sequence.
        /// </summary>
        public async Task CheckAndRequestAllPermissions()
        {  
            await CheckAndRequestLocationWhenInUseAlwaysPermission();
            await CheckAndRequestImproveAccuracyEnabled();
            await CheckAndRequestSendSmsPermission();
            await CheckAndRequestMicrophonePermission();
            await CheckAndRequestBluetoothEnabled();
            await CheckAndRequestNotificationsEnabled();
            await CheckAndRequestBatteryOptmizationDisabled();
            await CheckAndRequestOverlayPermissionEnabled();
        }

        /// <summary>
        /// Waits on Utility.WaitToEnterForeground before showing the confirm dialog. Android uses
        /// its own string set. The result is true when the user picks the change button.
        /// </summary>
        public async Task<bool> ShowRequestLocationAlwaysDialog() {

            await Utility.Utility.WaitToEnterForeground(_backgroundState);

            var confirmed = false;

            if(DeviceInfo.Platform == DevicePlatform.Android)
            {
                confirmed = await Acr.UserDialogs.UserDialogs.Instance.ConfirmAsync(Strings.location_always_check_message_android,
                    Strings.location_always_check_title_android, Strings.location_always_check_change_android, Strings.location_always_check_cancel_android);
            } else
            {
                confirmed = await Acr.UserDialogs.UserDialogs.Instance.ConfirmAsync(Strings.location_always_check_message,
                    Strings.location_always_check_title, Strings.location_always_check_change, Strings.location_always_check_cancel);
            }

            return confirmed;
        }

        /// <summary>
        /// Shown after the battery optimization request left the setting enabled; returns true when
        /// the user picks edit.
        /// </summary>
        public async Task<bool> ShowRequestBatteryOptimizationPermissionDeniedDialog()
        {
            await Utility.Utility.WaitToEnterForeground(_backgroundState);

            return await Acr.UserDialogs.UserDialogs.Instance.ConfirmAsync(Strings.battery_optimization_message,
                Strings.battery_optimization_title, Strings.edit, Strings.cancel);

		}

		/// <summary>
		/// Shown after the overlay request left the permission off; returns true when the user
		/// picks edit.
		/// </summary>
		public async Task<bool> ShowRequestOverlayPermissionEnabledDeniedDialog()
		{
			await Utility.Utility.WaitToEnterForeground(_backgroundState);

			return await Acr.UserDialogs.UserDialogs.Instance.ConfirmAsync(Strings.overlay_permission_message,
				Strings.overlay_permission_title, Strings.edit, Strings.cancel);
		}

		/// <summary>
		/// Its caller ignores the returned status and re-checks instead, so the WhenInUse subject
		/// is updated.
		/// </summary>
		private async Task<PermissionStatus> RequestLocationWhenInUsePermission()
        {
            return await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
        }

        private async Task<PermissionStatus> RequestLocationAlwaysPermission()
        {
            return await Permissions.RequestAsync<Permissions.LocationAlways>();
        }

        private async Task<PermissionStatus> RequestMicrophonePermission()
        {
            return await Permissions.RequestAsync<Permissions.Microphone>();
        }

        private async Task<PermissionStatus> RequestSendSmsPermission()
        {
            return await _localPermissionService.RequestSendSmsPermission();
        }

        /// <summary>
        /// The result is a fresh overlay check made after the service call completes, not a value
        /// reported by the request itself.
        /// </summary>
        private async Task<bool> RequestOverlayPermissionEnabled()
        {
            await _localPermissionService.RequestOverlayPermissionEnabled();
            return CheckOverlayPermissionEnabled();
        }

        /// <summary>
        /// Opens the location source settings page, then reads the improve-accuracy setting again.
        /// </summary>
        private async Task<bool> RequestLocationImproveAccuracyEnabled()
        {
            await _localPermissionService.OpenLocationSourceSettings();
            return CheckLocationImproveAccuracyEnabled();
        }

        /// <summary>
        /// On tablets Bluetooth counts as unavailable: nothing is requested and false is returned,
        /// matching CheckBluetoothEnabled.
        /// </summary>
        private async Task<bool> RequestBluetoothEnabled()
        {       
            if(DeviceInfo.Idiom == DeviceIdiom.Tablet)
            {
                return await Task.FromResult(false);
            }

            await _localPermissionService.RequestBluetoothEnabled();
            return CheckBluetoothEnabled();
        }

        /// <summary>
        /// Motion has no direct request; the general application settings page is opened and the
        /// setting re-read.
        /// </summary>
        private async Task<bool> RequestMotionEnabled()
        {
            await _localPermissionService.OpenApplicationSettings();
            return CheckMotionEnabled();
        }

        /// <summary>
        /// Like motion, background refresh is handled by opening the application settings page and
        /// re-reading the value.
        /// </summary>
        private async Task<bool> RequestBackgroundRefreshEnabled()
        {
            await _localPermissionService.OpenApplicationSettings();
            return CheckBackgroundRefreshEnabled();
        }

        /// <summary>
        /// The critical alert check is asynchronous, so it is awaited after the authorization
        /// request.
        /// </summary>
        private async Task<bool> RequestCriticalAlertsEnabled()
        {
            await _localPermissionService.RequestCriticalAlertsAuthorization();
            return await CheckCriticalAlertsEnabled();
        }
    
        private async Task<bool> RequestNotificationsEnabled()
        {
            await _localPermissionService.OpenNotificationSettings();
            return CheckNotificationsEnabled();
        }

        /// <summary>
        /// Result is the battery optimization check made after the service request returns.
        /// </summary>
        private async Task<bool> RequestBatteryOptimizationDisbaled()
        {
            await _localPermissionService.RequestBatteryOptimizationDisabled();
            return CheckBatteryOptmizationDisabled();
        }

        /// <summary>
        /// Walks the model-specific settings by index. For index 0 it goes straight to the
        /// description and setting page. Before each later index it asks a yes/no question and
        /// stops the whole walk on No. Returns true if any OpenModelSpecificSetting call returned
        /// true, and false with nothing shown when the count is 0 or less. Example: with count 3,
        /// the user sees page 1, says yes to "2/3" and no to "3/3", so only settings 0 and 1 are
        /// opened.
        /// </summary>
        private async Task<bool> RequestModelSpecificSettings()
        {
            var settingsSet = false;

            var nrOfModelSpecificSettings = _localPermissionService.GetNrOfModelSpecificSettings();

            if (nrOfModelSpecificSettings <= 0)
            {
                return await Task.FromResult(settingsSet);
            }

            for (int modelSpecificSettingIndex = 0; modelSpecificSettingIndex < nrOfModelSpecificSettings; modelSpecificSettingIndex++)
            {
                if(modelSpecificSettingIndex != 0 && modelSpecificSettingIndex < nrOfModelSpecificSettings)
                {
                    // The position in the title is 1-based: index 1 of 3 shows "2/3".
                    var confirm = await Acr.UserDialogs.UserDialogs.Instance.ConfirmAsync(new Acr.UserDialogs.ConfirmConfig()
                    {
                        Title = string.Format(Strings.phone_model_specific_settings_dialog_title, $"{modelSpecificSettingIndex + 1}/{nrOfModelSpecificSettings}"),
                        Message = Strings.phone_model_specific_settings_dialog_message,
                        CancelText = Strings.no_button,
                        OkText = Strings.yes_button
                    });

                    if(confirm == false)
                    {
                        break;
                    }
                }

                // For every index the description is shown before the setting page itself.
                await _localPermissionService.OpenModelSpecificSettingDescription(modelSpecificSettingIndex);

                var result = await _localPermissionService.OpenModelSpecificSetting(modelSpecificSettingIndex);

                // One successful page is enough for a true result; later failures do not reset it.
                if(result == true)
                {
                    settingsSet = true;
                }
            }

            return await Task.FromResult(settingsSet);
		}

        

		/// <summary>
		/// Pass-through to CheckLocationAlwaysPermission, so it also publishes to the Always
		/// subject.
		/// </summary>
		public async Task<PermissionStatus> CheckLocationAlwaysPermissionViewModel()
        {
            return await CheckLocationAlwaysPermission();
        }

        /// <summary>
        /// Publishes every read status, including Denied, so the stream and the property follow the
        /// latest check.
        /// </summary>
        public async Task<PermissionStatus> CheckLocationAlwaysPermission()
        {
            var status = await Permissions.CheckStatusAsync<Permissions.LocationAlways>();
            LocationAlwaysPermissionStatus.OnNext(status);
            return status;
        }

        /// <summary>
        /// Publishes the WhenInUse status the same way, feeding both IsLocationPermissionGranted
        /// and isLocationPermissionGranted.
        /// </summary>
        public async Task<PermissionStatus> CheckLocationWhenInUsePermission()
        {
            var status = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();
            LocationWhenInUsePermissionStatus.OnNext(status);
            return status;
        }

        public async Task<PermissionStatus> CheckMicrophonePermission()
        {
            return await Permissions.CheckStatusAsync<Permissions.Microphone>();
        }

        /// <summary>
        /// SMS permission is read through the platform service, not Xamarin.Essentials.
        /// </summary>
        public async Task<PermissionStatus> CheckSmsSendPermission()
        {
            return await _localPermissionService.CheckSendSmsPermission();
        }

        public bool CheckBatteryOptmizationDisabled()
        {
            return _localPermissionService.IsBatteryOptimizationSettingDisabled();
		}

		public bool CheckModelSpecificSettingsAvailability()
		{
			return _localPermissionService.AreModelSpecificSettingsAvailable();
		}

		public bool CheckCriticalAlertSettingAvailable()
		{
			return _localPermissionService.IsCriticalAlertSettingAvailable();
		}

		public bool CheckOverlayPermissionEnabled()
		{
			return _localPermissionService.IsOverlayPermissionEnabled();
		}

		/// <summary>
		/// Tablets always report false without asking the service.
		/// </summary>
		public bool CheckBluetoothEnabled()
        {      
            if (DeviceInfo.Idiom == DeviceIdiom.Tablet)
            {
                return false;
            }
            return _localPermissionService.IsBluetoothEnabled();
        }

        public bool CheckMotionEnabled()
        {
            return _localPermissionService.IsMotionEnabled();
        }

        public bool CheckBackgroundRefreshEnabled()
        {
            return _localPermissionService.IsBackgroundRefreshEnabled();
        }

        public bool CheckNotificationsEnabled()
        {
            return _localPermissionService.IsNotificationEnabled();
        }

        public bool CheckLocationImproveAccuracyEnabled()
        {
            return _localPermissionService.IsLocationImproveAccuracyEnabled();
        }

        public async Task<bool> CheckCriticalAlertsEnabled()
        {
            return await _localPermissionService.IsCriticalAlertsEnabled();
        }

        /// <summary>
        /// Computes one pass/fail value over the platform's required items and returns nothing; it
        /// only shows a four-second toast when any item fails. Android requires Always location,
        /// microphone, SMS, overlay, disabled battery optimization and Bluetooth. Other platforms
        /// replace SMS, overlay and battery with motion, background refresh and notifications.
        /// Calling it also refreshes the Always subject.
        /// </summary>
        public async Task CheckAllPermissionsValid()
        {
            bool permissionsValid = false;
            var checkLocationAlways = await CheckLocationAlwaysPermission();
            var checkMicrophone = await CheckMicrophonePermission();
            var checkBluetooth = CheckBluetoothEnabled();

            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                var checkSms = await CheckSmsSendPermission();
                var checkOverlayEnabled = CheckOverlayPermissionEnabled();
                var checkBatteryOptimizationDisabled = CheckBatteryOptmizationDisabled();

                permissionsValid = 
                    (PermissionStatus.Granted == checkLocationAlways &&
                    PermissionStatus.Granted == checkMicrophone &&
                    PermissionStatus.Granted == checkSms) &&
                    checkOverlayEnabled && checkBatteryOptimizationDisabled && checkBluetooth;
            }
            else
            {
                var checkMotion = CheckMotionEnabled();
                var checkBackgroundRefresh = CheckBackgroundRefreshEnabled();
                var checkNotifications = CheckNotificationsEnabled();

                permissionsValid =
                    (PermissionStatus.Granted == checkLocationAlways &&
                    PermissionStatus.Granted == checkMicrophone) &&
                    checkMotion && checkBackgroundRefresh && checkNotifications && checkBluetooth;
            }

            if(permissionsValid == false)
            {
                Utility.UserDialogsEx.ToastEx.ToastSafe(Acr.UserDialogs.UserDialogs.Instance, Strings.permissions_not_optimized, TimeSpan.FromSeconds(4));
            }
        }

        /// <summary>
        /// Returns early on Granted. Otherwise it requests, ignores the request's result and
        /// re-checks, so the WhenInUse subject receives the final status.
        /// </summary>
        public async Task<PermissionStatus> CheckAndRequestLocationWhenInUsePermission()
        {
            var status = await CheckLocationWhenInUsePermission();

            if (status == PermissionStatus.Granted)
            {
                return status;
            }

            await RequestLocationWhenInUsePermission();

            status = await CheckLocationWhenInUsePermission();

            return status;

        }

        /// <summary>
        /// Returns early when Always is already granted. Otherwise it requests the permission, then
        /// makes a final check that publishes to the Always subject.
        /// </summary>
        public async Task<PermissionStatus> CheckAndRequestLocationAlwaysPermission()
        {
            var status = await CheckLocationAlwaysPermission();

            if(status == PermissionStatus.Granted)
            {
                return status;
            }

            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                // On iOS the request is started without awaiting, and the status is polled every
                // 500 ms instead.
                _ = RequestLocationAlwaysPermission();

                try
                {
                    using (var cancellationTokenSource = new CancellationTokenSource())
                    {
                        // CancelAfter makes Task.Delay throw OperationCanceledException once 60 s
                        // have passed. The empty catch swallows it, so the method falls through to
                        // the final check.
                        cancellationTokenSource.CancelAfter(TimeSpan.FromSeconds(60));

                        do
                        {
                            await Task.Delay(500, cancellationTokenSource.Token);

                            status = await CheckLocationAlwaysPermission();
                        }
                        // Polling ends at the first poll where the status is Granted, the
                        // background state is Foreground, or the timeout has passed. Example: if
                        // the app is already in the foreground, the loop ends after a single 500
                        // ms wait.
                        while (status != PermissionStatus.Granted &&
                               _backgroundState.GetState() != EBackgroundState.Foreground &&
                               !cancellationTokenSource.IsCancellationRequested);
                    }
                }
                catch (OperationCanceledException)
                {

                }
            }
            else
            {
                // On Android the request is awaited directly, with no polling.
                await RequestLocationAlwaysPermission();
            }

            status = await CheckLocationAlwaysPermission();

            return status;
        }

        /// <summary>
        /// Location flow used by CheckAndRequestAllPermissions. It first obtains WhenInUse, then
        /// tries to upgrade to Always. If Always is still missing, a confirm dialog leads iOS to
        /// the app settings page and Android to a second Always request. If WhenInUse itself was
        /// not granted, confirming leads to app settings on any platform. Both statuses are
        /// re-checked at the end, which refreshes both subjects, but only the Always status is
        /// returned.
        /// </summary>
        public async Task<PermissionStatus> CheckAndRequestLocationWhenInUseAlwaysPermission()
        {
            var statusWhenInUse = await CheckAndRequestLocationWhenInUsePermission();

            if (PermissionStatus.Granted == statusWhenInUse)
            {
                // The spinner covers the Always request, including the iOS polling of up to 60 s,
                // and is hidden before any dialog appears.
                await Utility.UserDialogsEx.LoadingEx.ShowLoadingSpinner(Acr.UserDialogs.UserDialogs.Instance);

                var statusAlways = await CheckAndRequestLocationAlwaysPermission();

                Utility.UserDialogsEx.LoadingEx.HideLoadingSpinner(Acr.UserDialogs.UserDialogs.Instance);

                if(statusAlways != PermissionStatus.Granted)
                {
                    var confirmed = await ShowRequestLocationAlwaysDialog();

                    if(confirmed)
                    {
                        if(DeviceInfo.Platform == DevicePlatform.iOS)
                        {
                            await _localPermissionService.OpenApplicationSettings();
                        } 
                        else if(DeviceInfo.Platform == DevicePlatform.Android)
                        {
                            await CheckAndRequestLocationAlwaysPermission();
                        }        
                    }
                }

            } 
            else
            {
                // WhenInUse was refused, so no Always request is made; the user can only be sent
                // to the app settings page.
                var confirmed = await ShowRequestLocationAlwaysDialog();

                if (confirmed)
                {
                    await _localPermissionService.OpenApplicationSettings();
                }
            }

            statusWhenInUse = await CheckLocationWhenInUsePermission();
            
            var statusAlwaysAfterCheck = await CheckLocationAlwaysPermission();

            Logger.D(TAG, $"End WhenInUse permissionStatus: {statusWhenInUse}, Always permissionStatus: {statusAlwaysAfterCheck}");

            return statusAlwaysAfterCheck;
        }

        /// <summary>
        /// Unlike the location flows, the request's own status is returned without a re-check.
        /// </summary>
        public async Task<PermissionStatus> CheckAndRequestSendSmsPermission()
        {
            var status = await CheckSmsSendPermission();

            if (PermissionStatus.Granted == status)
            {
                return status;
            }

            return await RequestSendSmsPermission();
        }

        /// <summary>
        /// On iOS a refused request leads to the app settings page, and the status is then re-read.
        /// On other platforms the request's result is returned as is.
        /// </summary>
        public async Task<PermissionStatus> CheckAndRequestMicrophonePermission()
        {
            var status = await CheckMicrophonePermission();

            if (PermissionStatus.Granted == status)
            {
                return status;
            }

            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                var statusRequest = await RequestMicrophonePermission();

                if (PermissionStatus.Granted != statusRequest)
                {
                    await _localPermissionService.OpenApplicationSettings();
                }

                return await CheckMicrophonePermission(); 
            } 
            else
            {
                return await RequestMicrophonePermission();
            }
        }

        /// <summary>
        /// Returns true at once when Bluetooth is on. Otherwise the request decides, and on tablets
        /// that is always false.
        /// </summary>
        public async Task<bool> CheckAndRequestBluetoothEnabled()
        {
            var bluetoothEnabled = CheckBluetoothEnabled();

            if(bluetoothEnabled)
            {
                return bluetoothEnabled;
            }

            return await RequestBluetoothEnabled();
        }

        /// <summary>
        /// A false motion setting leads to the app settings page; the result is the value re-read
        /// afterwards.
        /// </summary>
        public async Task<bool> CheckAndRequestMotionEnabled()
        {
            var motionEnabled = CheckMotionEnabled();

            if (motionEnabled)
            {
                return motionEnabled;
            }

            return await RequestMotionEnabled();
        }

        public async Task<bool> CheckAndRequestBackgroundRefreshEnabled()
        {
            var backgroundRefreshEnabled = CheckBackgroundRefreshEnabled();

            if (backgroundRefreshEnabled)
            {
                return backgroundRefreshEnabled;
            }

            return await RequestBackgroundRefreshEnabled();
        }

        /// <summary>
        /// A false result here sends the user to the location source settings page.
        /// </summary>
        public async Task<bool> CheckAndRequestImproveAccuracyEnabled()
        {
            var improveAccuracyEnabled = CheckLocationImproveAccuracyEnabled();

            if (improveAccuracyEnabled)
            {
                return improveAccuracyEnabled;
            }

            return await RequestLocationImproveAccuracyEnabled();
        }

        /// <summary>
        /// Critical alerts count as satisfied when the setting is not available, so only
        /// notifications matter there. Missing critical alerts are requested first. The
        /// notification settings page then opens if either item is still off. Example:
        /// notifications are on and critical alerts are available but still refused after the
        /// request. The notification page still opens, and because the critical alert value is not
        /// read again, the method returns false.
        /// </summary>
        public async Task<bool> CheckAndRequestNotificationsEnabled()
        {
            var settingNotificationsEnabled = CheckNotificationsEnabled();

            var settingCriticalAlertsAvailable = CheckCriticalAlertSettingAvailable();

            // CheckCriticalAlertsEnabled is always awaited; when the setting is unavailable the
            // value is then forced to true.
            var settingCriticalAlertsEnabled = await CheckCriticalAlertsEnabled() || !settingCriticalAlertsAvailable;

            if (settingNotificationsEnabled && settingCriticalAlertsEnabled)
            {
                return settingNotificationsEnabled && settingCriticalAlertsEnabled;
            }

            if (!settingCriticalAlertsEnabled)
            {
                settingCriticalAlertsEnabled = await RequestCriticalAlertsEnabled();
            }
                
            if (!settingNotificationsEnabled || !settingCriticalAlertsEnabled)
            {
                settingNotificationsEnabled = await RequestNotificationsEnabled();
            }

            return settingNotificationsEnabled && settingCriticalAlertsEnabled;
        }

        /// <summary>
        /// After the first request, a fresh check decides whether to show the edit dialog, and
        /// confirming requests once more. The return value comes from the last request made. If the
        /// user cancels, the first request's result is kept.
        /// </summary>
        public async Task<bool> CheckAndRequestBatteryOptmizationDisabled()
        {
            var settingDisabled = CheckBatteryOptmizationDisabled();

            if(settingDisabled)
            {
                return settingDisabled;
            }

            settingDisabled = await RequestBatteryOptimizationDisbaled();

			if (!CheckBatteryOptmizationDisabled())
			{
				var confirmed = await ShowRequestBatteryOptimizationPermissionDeniedDialog();

				if (confirmed)
				{
					settingDisabled = await RequestBatteryOptimizationDisbaled();
				}
			} 

            return settingDisabled;
        }

		/// <summary>
		/// Same pattern as battery optimization: one request, a fresh check, then an optional
		/// second request when the user confirms the dialog.
		/// </summary>
		public async Task<bool> CheckAndRequestOverlayPermissionEnabled()
		{
			var settingEnabled = CheckOverlayPermissionEnabled();

			if (settingEnabled)
			{
                return settingEnabled;
            }

			settingEnabled = await RequestOverlayPermissionEnabled();

			if (!CheckOverlayPermissionEnabled())
			{
				var confirmed = await ShowRequestOverlayPermissionEnabledDeniedDialog();

				if (confirmed)
				{
					settingEnabled = await RequestOverlayPermissionEnabled();
				}
			}

			return settingEnabled;
		}

        /// <summary>
        /// Public entry to the model-specific settings walk, which CheckAndRequestAllPermissions
        /// does not run.
        /// </summary>
        public async Task<bool> CheckAndRequestModelModelSpecificSettings()
        {
            return await RequestModelSpecificSettings();
        }
    }
}
