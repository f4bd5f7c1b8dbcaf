/*
 * Collects the device permission and setting operations the app uses, in four groups. Synchronous
 * checks report a current state. Request calls and calls that open a settings screen return
 * Task<bool>. The last group returns Xamarin.Essentials PermissionStatus values for runtime
 * permissions. The contract itself does not define what a true result means.
 */
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace SmartApp.Common
{
    public interface ILocalPermissionService
    {
        //Check
        bool IsBatteryOptimizationSettingDisabled();
        bool IsOverlayPermissionEnabled();
        bool IsBluetoothEnabled();
        bool IsMotionEnabled();
        bool IsBackgroundRefreshEnabled();
        bool IsNotificationEnabled();
        bool IsLocationImproveAccuracyEnabled();
        bool AreModelSpecificSettingsAvailable();
        int GetNrOfModelSpecificSettings();
        Task<bool> IsCriticalAlertsEnabled();
        bool IsCriticalAlertSettingAvailable();

        //Request
        Task<bool> RequestBatteryOptimizationDisabled();
        /// <summary>
        /// Takes an int item alongside the count that GetNrOfModelSpecificSettings reports.
        /// </summary>
        Task<bool> OpenModelSpecificSetting(int item);
        Task<bool> OpenModelSpecificSettingDescription(int item);
        Task<bool> RequestOverlayPermissionEnabled();
        Task<bool> RequestBluetoothEnabled();
        Task<bool> RequestLocationImproveAccuracyEnabled();
        Task<bool> RequestCriticalAlertsAuthorization();

        //Open Settings
        Task<bool> OpenBatteryOptimizationSettings();
        Task<bool> OpenOverlayPermissionSettings();
        Task<bool> OpenApplicationSettings();
        Task<bool> OpenNotificationSettings();
        Task<bool> OpenLocationSourceSettings();

        //Other permissions
        [System.Obsolete]
        Task<PermissionStatus> CheckLocationAlwaysPermission();
        Task<PermissionStatus> CheckSendSmsPermission();
        Task<PermissionStatus> RequestSendSmsPermission();
    }
}
