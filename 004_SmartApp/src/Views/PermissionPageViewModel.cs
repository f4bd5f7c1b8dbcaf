/*
 * Turns the page's permission and setting streams into status-string streams, and passes two
 * availability flags through unchanged. Each property is expression-bodied, so every read builds a
 * new Select pipeline over the page's matching observable rather than returning a cached stream.
 * Permission-status sources map to three strings, while boolean sources map to two. Nothing is
 * subscribed here; values flow only when a consumer subscribes.
 */
using System;
using System.Reactive.Linq;
using ReactiveUI;
using Xamarin.Essentials;

namespace SmartApp.Views
{
    public class PermissionPageViewModel : ReactiveObject
    {
        /// <summary>
        /// Only stores the page; a null page goes unnoticed until a property is read and
        /// dereferences it.
        /// </summary>
        public PermissionPageViewModel(PermissionPage page)
        {
            _page = page;
        }

        /// <summary>
        /// Granted gives "permission_optimized" and Unknown gives "permission_unknown"; any other
        /// status, such as Denied or Restricted, falls through to "permission_not_optimized".
        /// </summary>
        public IObservable<string> LocationAlwaysState =>
            _page.LocationAlwaysPermissionStatus
                .Select(permissionStatus =>
                    permissionStatus == PermissionStatus.Granted        ? "permission_optimized"  :
                    permissionStatus == PermissionStatus.Unknown        ? "permission_unknown" :
                                                                          "permission_not_optimized");

        public IObservable<string> MicrophoneState =>
            _page.MicrophonePemissionStatus
                .Select(permissionStatus =>
                    permissionStatus == PermissionStatus.Granted        ? "permission_optimized"  :
                    permissionStatus == PermissionStatus.Unknown        ? "permission_unknown" :
                                                                          "permission_not_optimized");

        public IObservable<string> SmsState =>
            _page.SmsPermissionStatus
                .Select(permissionStatus =>
                    permissionStatus == PermissionStatus.Granted        ? "permission_optimized"  :
                    permissionStatus == PermissionStatus.Unknown        ? "permission_unknown" :
                                                                          "permission_not_optimized");

        /// <summary>
        /// A boolean source has no unknown case: true gives "permission_optimized" and false gives
        /// "permission_not_optimized".
        /// </summary>
        public IObservable<string> BatteryOptimizationState =>
            _page.IsBatteryOptimizationDisabled
                .Select(s => s ? "permission_optimized" : "permission_not_optimized");

        /// <summary>
        /// Although the source name reads like a flag, it emits PermissionStatus values and so uses
        /// the same three-way mapping as the location stream.
        /// </summary>
        public IObservable<string> BatteryOptimizationExtraState =>
            _page.IsBatteryOptimizationExtraDisabled
                .Select(permissionStatus =>
                    permissionStatus == PermissionStatus.Granted ? "permission_optimized" :
                    permissionStatus == PermissionStatus.Unknown ? "permission_unknown" :
                                                                   "permission_not_optimized");

        /// <summary>
        /// Forwarded without mapping, so subscribers get the page's own observable.
        /// </summary>
        public IObservable<bool> AreModelSpecificSettingsAvailable => _page.AreModelSpecificSettingsAvailable;

        public IObservable<bool> IsCriticalAlertSettingAvailable => _page.IsCriticalAlertSettingAvailable;

        /// <summary>
        /// Source of every stream here; set once in the constructor.
        /// </summary>
        private PermissionPage _page;

        public IObservable<string> OverlayState =>
            _page.IsOverlayEnabled
                .Select(s => s ? "permission_optimized" : "permission_not_optimized");

        public IObservable<string> BluetoothState =>
            _page.IsBluetoothEnabled
                .Select(s => s ? "permission_optimized" : "permission_not_optimized");

        public IObservable<string> MotionState =>
            _page.IsMotionEnabled
                .Select(s => s ? "permission_optimized" : "permission_not_optimized");

        public IObservable<string> BackgroundRefreshState =>
            _page.IsBackgroundRefreshEnabled
                .Select(s => s ? "permission_optimized" : "permission_not_optimized");

        public IObservable<string> NotificationState =>
            _page.IsNotificationEnabled
                .Select(s => s ? "permission_optimized" : "permission_not_optimized");

        public IObservable<string> NotificationCriticalState =>
            _page.IsNotificationCriticalEnabled
                .Select(s => s ? "permission_optimized" : "permission_not_optimized");

        /// <summary>
        /// Like the other boolean streams, it emits one string per source value, including repeats.
        /// </summary>
        public IObservable<string> LocationImproveAccuracyState =>
            _page.IsLocationImproveAccuracyEnabled
                .Select(s => s ? "permission_optimized" : "permission_not_optimized");
    }
}
