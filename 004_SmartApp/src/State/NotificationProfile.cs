/*
 * Keeps the receiving notification profile in a BehaviorSubject seeded from Settings, lets the
 * user pick another from an action sheet, and sends the choice to the API. A successful call
 * clears any buffered message for this setting. A network error, or a response error other than
 * 412, queues the change in the message buffer, and the new profile is still applied locally. A
 * 412 keeps the current profile and switches the override flag off. Absence forces SILENT on
 * Current and mutes the Should helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Microsoft.AppCenter;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using SmartApp.Common;
using SmartApp.Model.Enum;
using SmartApp.Resources;
using SmartApp.Utility;
using SmartApp.Utility.UserDialogsEx;

namespace SmartApp.State
{
    public static class ProfileEx
    {
        /// <summary>
        /// Gives each profile its localized label for the action sheet; a value outside the four
        /// members throws NotSupportedException.
        /// </summary>
        public static string GetDescription(this NotificationProfile.Profile profile)
        {
            switch (profile)
            {
                case NotificationProfile.Profile.NORMAL:
                    return Strings.notification_profile_normal;
                case NotificationProfile.Profile.LOUD:
                    return Strings.notification_profile_loud;
                case NotificationProfile.Profile.SILENT:
                    return Strings.notification_profile_silent;
                case NotificationProfile.Profile.VIBRATE:
                    return Strings.notification_profile_vibrate;
                default:
                    throw new NotSupportedException();                    
            }
        }
    }

    public class NotificationProfile
    {
        /// <summary>
        /// Chosen profile without the absence override; replays its latest value to each new
        /// subscriber.
        /// </summary>
        private readonly BehaviorSubject<Profile> _current;
        private readonly API api;
        private readonly Settings settings;
        private readonly Absent absent;
        private readonly Lazy<MessageBuffer> _messageBuffer;
        private readonly Lazy<UserSettings> _userSettings;
        /// <summary>
        /// True while an API call is in flight; a second choice made in that window returns without
        /// sending anything.
        /// </summary>
        private bool SynchronizingWithApi;

        /// <summary>
        /// CombineLatest waits for both streams and then maps absence to SILENT. For example,
        /// NORMAL while absent emits SILENT, and returning emits NORMAL again; DistinctUntilChanged
        /// drops repeats.
        /// </summary>
        public IObservable<Profile> Current =>
            _current
                .CombineLatest(absent.IsAbsent,
                    (state, isAbsent) => isAbsent ? Profile.SILENT : state)
                .DistinctUntilChanged();

        public NotificationProfile(Settings settings, API api, Absent absent,
            Lazy<MessageBuffer> messageBuffer, Lazy<UserSettings> userSettings)
        {
            this.api = api;
            this.settings = settings;
            this.absent = absent;
            _messageBuffer = messageBuffer;
            _userSettings = userSettings;

            _current = new BehaviorSubject<Profile>(settings.NotificationProfile);
        }

        /// <summary>
        /// Built anew on each read; LOUD is offered only on Android, so other platforms show
        /// SILENT, VIBRATE and NORMAL.
        /// </summary>
        private IList<Profile> Profiles
        {
            get
            {
                var profiles = new List<Profile>
                {
                    Profile.SILENT,
                    Profile.VIBRATE,
                    Profile.NORMAL
                };

                if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.Android)
                {
                    profiles.Add(Profile.LOUD);
                }

                return profiles;
            }
        }

        /// <summary>
        /// Publishes and persists the profile but leaves the override flag as it is.
        /// </summary>
        public void UpdateFromServer(Profile profile)
        {
            _current.OnNext(profile);
            settings.NotificationProfile = profile;
        }

        /// <summary>
        /// Persists the profile, then clears CanOverrideNotificationProfile both in Settings and on
        /// the matching UserSettings stream.
        /// </summary>
        public void SetProfileToPrevious(Profile previousProfile)
        {
            settings.NotificationProfile = previousProfile;
            settings.CanOverrideNotificationProfile = false;
            _current.OnNext(previousProfile);
            _userSettings.Value.CanOverrideNotificationProfile.OnNext(false);
        }

        public async Task ChooseNewNotificationProfile()
        {
            // Casting to nullable lets a dismissed sheet yield null; the selector labels null as
            // an empty string.
            var newProfile = await UserDialogs.Instance.ActionSheetAsync(Strings.choose_notification_profile,
                Profiles.Cast<Profile?>(), p => p?.GetDescription() ?? "");

            bool canOverrideError = false;

            // Dismissal, or picking the stored profile, ends here with no API call; the comparison
            // ignores absence.
            if (!newProfile.HasValue || newProfile == _current.Value)
            {
                return;
            }

            if (!SynchronizingWithApi)
            {
                SynchronizingWithApi = true;

                var val = newProfile.Value;

                try
                {
                    await api.SetNotificationProfile(val);
                    // Reached only when the call succeeded, and drops any queued message for this
                    // setting.
                    _messageBuffer.Value.RemoveMessage(EMessageType.Settings, ESettingsType.NotificationProfileReceiving);
                }
                catch (ApiResponseException ex)
                {
                    // A 412 sets canOverrideError so the finally block reverts; other status codes
                    // queue the new and current profile in the message buffer.
                    if (ex.StatusCode == HttpStatusCode.PreconditionFailed)
                    {
                        canOverrideError = true;
                    }
                    else
                    {
                        _messageBuffer.Value.AddNotificationProfileSettingToMessageBuffer(val, _current.Value);
                    }

                    Utility.Utility.ShowApiError(ex);
                }
                catch (ApiNetworkException ex)
                {
                    _messageBuffer.Value.AddNotificationProfileSettingToMessageBuffer(val, _current.Value);                    

                    Utility.Utility.ShowApiError(ex);
                }
                finally
                {
                    // Runs after success and after either caught error, so the chosen profile is
                    // applied even when sending failed; only a 412 keeps the current one.
                    if (!canOverrideError)
                    {
                        UpdateFromServer(val);
                    }
                    else
                    {
                        SetProfileToPrevious(_current.Value);
                    }
                }

                SynchronizingWithApi = false;
            }
        }

        public bool ShouldPlaySound()
        {
            // True for NORMAL and LOUD while present; it reads CurrentAbsent and the stored value
            // rather than the Current stream.
            return !absent.CurrentAbsent && _current.Value != Profile.SILENT && _current.Value != Profile.VIBRATE;
        }

        public bool ShouldVibrate()
        {
            return !absent.CurrentAbsent && (_current.Value == Profile.VIBRATE || _current.Value == Profile.LOUD);
        }

        public bool ShouldPlayLoud()
        {
            return !absent.CurrentAbsent && _current.Value == Profile.LOUD;
        }

        /// <summary>
        /// JSON carries the EnumMember names such as "vibrate"; the integer values follow
        /// declaration order, from SILENT = 0 to LOUD = 3.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum Profile
        {
            [EnumMember(Value = "silent")] SILENT, 
            [EnumMember(Value = "vibrate")] VIBRATE, 
            [EnumMember(Value = "normal")] NORMAL, 
            [EnumMember(Value = "loud")] LOUD
        }
    }
}
