// Stand-in for the phone's permission and settings service (ILocalPermissionService): every
// permission is granted until a test or the console denies it; a request grants it; opened
// settings screens are recorded.
using System.Collections.Generic;
using System.Threading.Tasks;
using SmartApp.Common;
using Xamarin.Essentials;

namespace Devices
{
    public class PermissionService : ILocalPermissionService
    {
        public const string BatteryOptimization = "BatteryOptimization", Overlay = "Overlay", Bluetooth = "Bluetooth", Motion = "Motion",
            BackgroundRefresh = "BackgroundRefresh", Notification = "Notification", LocationImproveAccuracy = "LocationImproveAccuracy",
            CriticalAlerts = "CriticalAlerts", Sms = "Sms";

        private readonly HashSet<string> _denied = new HashSet<string>();

        public List<string> Opened { get; } = new List<string>();

        public void Deny(string permission) { lock (_denied) _denied.Add(permission); }

        public void Grant(string permission) { lock (_denied) _denied.Remove(permission); }

        public bool IsGranted(string permission) { lock (_denied) return !_denied.Contains(permission); }

        private Task<bool> Request(string permission)
        {
            Grant(permission);
            return Task.FromResult(true);
        }

        private Task<bool> Open(string screen)
        {
            lock (Opened) Opened.Add(screen);
            PlatformDevices.Log("settings", screen);
            return Task.FromResult(true);
        }

        public bool IsBatteryOptimizationSettingDisabled() => IsGranted(BatteryOptimization);
        public bool IsOverlayPermissionEnabled() => IsGranted(Overlay);
        public bool IsBluetoothEnabled() => IsGranted(Bluetooth);
        public bool IsMotionEnabled() => IsGranted(Motion);
        public bool IsBackgroundRefreshEnabled() => IsGranted(BackgroundRefresh);
        public bool IsNotificationEnabled() => IsGranted(Notification);
        public bool IsLocationImproveAccuracyEnabled() => IsGranted(LocationImproveAccuracy);
        public bool AreModelSpecificSettingsAvailable() => false;
        public int GetNrOfModelSpecificSettings() => 0;
        public Task<bool> IsCriticalAlertsEnabled() => Task.FromResult(IsGranted(CriticalAlerts));
        public bool IsCriticalAlertSettingAvailable() => false;

        public Task<bool> RequestBatteryOptimizationDisabled() => Request(BatteryOptimization);
        public Task<bool> OpenModelSpecificSetting(int item) => Open($"ModelSpecificSetting {item}");
        public Task<bool> OpenModelSpecificSettingDescription(int item) => Open($"ModelSpecificSettingDescription {item}");
        public Task<bool> RequestOverlayPermissionEnabled() => Request(Overlay);
        public Task<bool> RequestBluetoothEnabled() => Request(Bluetooth);
        public Task<bool> RequestLocationImproveAccuracyEnabled() => Request(LocationImproveAccuracy);
        public Task<bool> RequestCriticalAlertsAuthorization() => Request(CriticalAlerts);

        public Task<bool> OpenBatteryOptimizationSettings() => Open("BatteryOptimizationSettings");
        public Task<bool> OpenOverlayPermissionSettings() => Open("OverlayPermissionSettings");
        public Task<bool> OpenApplicationSettings() => Open("ApplicationSettings");
        public Task<bool> OpenNotificationSettings() => Open("NotificationSettings");
        public Task<bool> OpenLocationSourceSettings() => Open("LocationSourceSettings");

        public Task<PermissionStatus> CheckLocationAlwaysPermission() => Permissions.CheckStatusAsync<Permissions.LocationAlways>();
        public Task<PermissionStatus> CheckSendSmsPermission() => Task.FromResult(IsGranted(Sms) ? PermissionStatus.Granted : PermissionStatus.Denied);
        public async Task<PermissionStatus> RequestSendSmsPermission()
        {
            await Request(Sms);
            return PermissionStatus.Granted;
        }
    }
}
