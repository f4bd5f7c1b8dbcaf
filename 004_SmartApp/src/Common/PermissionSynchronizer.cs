using System;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Permissions;
using SmartApp.Utility;
using Plugin.Permissions.Abstractions;
using Permission = Plugin.Permissions.Abstractions.Permission;
using DeviceInfo = Xamarin.Essentials.DeviceInfo;
using Device = Xamarin.Forms.Device;
using SmartApp.Common;
using SmartApp.Views;

namespace SmartApp.Common
{
    public enum EPermissionStatus { Granted = 0, Denied = 1, Unknown = 2 };

    /// <summary>
    /// Serialises permission prompts so that only one request dialog is active at a time.
    /// </summary>
    public static class PermissionSynchronizer
    {
        private static readonly SemaphoreSlim semaphore = new SemaphoreSlim(1);
        private const int _locationPermissionRequestTimeoutSeconds = 60;
        
        /// <summary>
        /// Returns true only when the final status is Granted. An unmapped permission returns false
        /// without taking the semaphore.
        /// </summary>
        public static async Task<bool> RequestPermission(Permission permission)
        {
            var basePermission = Convert(permission);
            if (basePermission == null) return false;
            
            PermissionStatus status = PermissionStatus.Unknown;
            // Waiting here queues concurrent callers, so their prompts run one after another
            // rather than overlapping.
            await semaphore.WaitAsync();

            try
            {
                status = await basePermission.CheckPermissionStatusAsync();

                // An already granted permission skips the prompt entirely.
                if (status != PermissionStatus.Granted)
                {
                    // The prompt runs on the main thread because platform permission dialogs need
                    // the UI thread.
                    await Utility.Utility.RunOnMain(async () =>
                    {
                        if (Device.RuntimePlatform == Device.iOS && DeviceInfo.Version.Major >= 14)
                        {
                            // As per Apple's feedback, we should request the permission multiple times until it is granted or denied
                            //https://developer.apple.com/forums/thread/652101 I don't know why they block it namely this:
                          
                            /*"""All you can do is present a modal instructing the user how they can fix the 
                             * problem within Settings, and then just keep retrying the request until the user actually does it. 
                             * Once you put up your dialog instructing them to go into Settings, 
                             * you can optionally chain a second request via an observer on UIApplicationDidBecomeActive, 
                             * which will automatically fire the second request as soon as the user foregrounds 
                             * your app and after Location access is granted. Then you can safely dismiss the modal, 
                             * which should feel more unified to the user as a single seamless flow.""""

                             * => the Ux and UI are more important that the plattform rules so its the best solution
                             */

                            if(permission == Permission.Location || permission == Permission.LocationWhenInUse || permission == Permission.LocationAlways)
                            {
                                // This request is not awaited. The loop below polls the status
                                // every 500 ms until it leaves Unknown or 60 seconds pass.
                                basePermission.RequestPermissionAsync();
                                using var cts = new CancellationTokenSource();
                                cts.CancelAfter(TimeSpan.FromSeconds(_locationPermissionRequestTimeoutSeconds));
                                do
                                {
                                    // When the timeout fires during the delay,
                                    // OperationCanceledException is thrown, caught below, and the
                                    // last polled status is kept.
                                    await Task.Delay(500, cts.Token);
                                    status = await basePermission.CheckPermissionStatusAsync();
                                } while (status == PermissionStatus.Unknown && !cts.IsCancellationRequested);
                            } else
                            {
                                status = await basePermission.RequestPermissionAsync();
                            } 
                        }
                        else
                        {
                            status = await basePermission.RequestPermissionAsync();
                        }
                    });
                }
            }
            catch (OperationCanceledException)
            {
            }
            finally
            {
                // Release happens in finally so that an exception or timeout cannot leave later
                // requests blocked.
                semaphore.Release();
            }

            return status == PermissionStatus.Granted;
        }

        /// <summary>
        /// Only reads the current status and never prompts, so it does not take the semaphore.
        /// </summary>
        public static async Task<bool> CheckPermission(Permission permission)
        {
            var basePermission = Convert(permission);
            if (basePermission == null) return false;

            var status = await basePermission.CheckPermissionStatusAsync();

            return status == PermissionStatus.Granted;
        }

        

        /// <summary>
        /// Maps the enum to a plugin permission object. Any value not listed returns null, which
        /// callers treat as not granted.
        /// </summary>
        private static BasePermission? Convert(Permission permission)
        {
            BasePermission? basePermission = null;
#pragma warning disable CS0618 // Type or member is obsolete
            switch (permission)
            {
                case Permission.Calendar:
                    basePermission = new CalendarPermission();
                    break;
                case Permission.Camera:
                    basePermission = new CameraPermission();
                    break;
                case Permission.Contacts:
                    basePermission = new ContactsPermission();
                    break;
                case Permission.Location:
                    basePermission = new LocationPermission();
                    break;
                case Permission.LocationAlways:
                    basePermission = new LocationAlwaysPermission();
                    break;
                case Permission.LocationWhenInUse:
                    basePermission = new LocationWhenInUsePermission();
                    break;
                case Permission.MediaLibrary:
                    basePermission = new MediaLibraryPermission();
                    break;
                case Permission.Microphone:
                    basePermission = new MicrophonePermission();
                    break;
                case Permission.Phone:
                    basePermission = new PhonePermission();
                    break;
                case Permission.Photos:
                    basePermission = new PhotosPermission();
                    break;
                case Permission.Reminders:
                    basePermission = new RemindersPermission();
                    break;
                case Permission.Sensors:
                    basePermission = new SensorsPermission();
                    break;
                case Permission.Sms:
                    basePermission = new SmsPermission();
                    break;
                case Permission.Speech:
                    basePermission = new SpeechPermission();
                    break;
                case Permission.Storage:
                    basePermission = new StoragePermission();
                    break;
            }
#pragma warning restore CS0618 // Type or member is obsolete
                return basePermission;
        }
    }
}
