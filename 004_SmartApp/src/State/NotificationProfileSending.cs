/*
 * Keeps the sending notification profile, seeded from Settings.NotificationProfileSending, and
 * runs the same choose-and-sync flow as NotificationProfile against the sending endpoint and its
 * own buffered message type. Success clears that message. Network errors and non-412 response
 * errors queue the change and still apply it locally. A 412 keeps the current profile and clears
 * CanOverrideNotificationProfileSending in Settings, while the UserSettings stream it pushes false
 * to is CanOverrideNotificationProfile. Absence forces SILENT on Current and mutes the Should
 * helpers.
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
    public static class ProfileSendingEx
    {
        /// <summary>
        /// Uses the same localized strings as the receiving labels; any value outside the four
        /// members throws NotSupportedException.
        /// </summary>
        public static string GetDescriptionForSending(this NotificationProfileSending.Profile profile)
        {
            switch (profile)
            {
                case NotificationProfileSending.Profile.NORMAL:
                    return Strings.notification_profile_normal;
                case NotificationProfileSending.Profile.LOUD:
                    return Strings.notification_profile_loud;
                case NotificationProfileSending.Profile.SILENT:
                    return Strings.notification_profile_silent;
                case NotificationProfileSending.Profile.VIBRATE:
                    return Strings.notification_profile_vibrate;
                default:
                    throw new NotSupportedException();                    
            }
        }
    }

    public class NotificationProfileSending
    {
        /// <summary>
        /// Sending profile as chosen, before absence is applied; replays its latest value to new
        /// subscribers.
        /// </summary>
        private readonly BehaviorSubject<Profile> _current;
        private readonly API api;
        private readonly Settings settings;
        private readonly Absent absent;
        private readonly Lazy<MessageBuffer> _messageBuffer;
        private readonly Lazy<UserSettings> _userSettings;
        /// <summary>
        /// Guards against a second overlapping send; while it is set, a later choice is dropped
        /// silently.
        /// </summary>
        private bool SynchronizingWithApi;

        /// <summary>
        /// Emits SILENT while absent and the stored profile otherwise, with repeats removed;
        /// nothing is emitted until both source streams have produced a value.
        /// </summary>
        public IObservable<Profile> Current =>
            _current
                .CombineLatest(absent.IsAbsent,
                    (state, isAbsent) => isAbsent ? Profile.SILENT : state)
                .DistinctUntilChanged();

        public NotificationProfileSending(Settings settings, API api, Absent absent,
            Lazy<MessageBuffer> messageBuffer, Lazy<UserSettings> userSettings)
        {
            this.api = api;
            this.settings = settings;
            this.absent = absent;
            _messageBuffer = messageBuffer;
            _userSettings = userSettings;

            _current = new BehaviorSubject<Profile>(settings.NotificationProfileSending);
        }

        /// <summary>
        /// A new list on every read: SILENT, VIBRATE and NORMAL, plus LOUD on Android only.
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

        public void UpdateFromServer(Profile profile)
        {
            _current.OnNext(profile);
            // Writes the sending slot in Settings, separate from the receiving profile.
            settings.NotificationProfileSending = profile;
        }

        /// <summary>
        /// Reverts and persists the value and clears the sending override flag in Settings, then
        /// pushes false on the UserSettings CanOverrideNotificationProfile stream.
        /// </summary>
        public void SetProfileToPrevious(Profile previousProfile)
        {
            settings.NotificationProfileSending = previousProfile;
            settings.CanOverrideNotificationProfileSending = false;
            _current.OnNext(previousProfile);
            _userSettings.Value.CanOverrideNotificationProfile.OnNext(false);
        }

        public async Task ChooseNewNotificationProfile()
        {
            // The sheet title is the same string used for the receiving profile; a null result
            // means the sheet was dismissed.
            var newProfile = await UserDialogs.Instance.ActionSheetAsync(Strings.choose_notification_profile,
                Profiles.Cast<Profile?>(), p => p?.GetDescriptionForSending() ?? "");

            bool canOverrideError = false;

            // Stops on dismissal or when the pick equals the stored, absence-free value.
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
                    await api.SetNotificationProfileSending(val);
                    // Runs only after a successful call and clears the queued
                    // NotificationProfileSending message.
                    _messageBuffer.Value.RemoveMessage(EMessageType.Settings, ESettingsType.NotificationProfileSending);
                }
                catch (ApiResponseException ex)
                {
                    // A 412 only flags a revert; any other status queues the new value alongside
                    // the current one for the message buffer.
                    if (ex.StatusCode == HttpStatusCode.PreconditionFailed)
                    {
                        canOverrideError = true;
                    }
                    else
                    {
                        _messageBuffer.Value.AddNotificationProfileSendingSettingToMessageBuffer(val, _current.Value);
                    }

                    Utility.Utility.ShowApiError(ex);
                }
                catch (ApiNetworkException ex)
                {
                    _messageBuffer.Value.AddNotificationProfileSendingSettingToMessageBuffer(val, _current.Value);                    

                    Utility.Utility.ShowApiError(ex);
                }
                finally
                {
                    // Applies the chosen profile after success and after network or non-412
                    // failures; a 412 re-emits and persists the current value instead.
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
            // Sound plays for NORMAL and LOUD unless absent.
            return !absent.CurrentAbsent && _current.Value != Profile.SILENT && _current.Value != Profile.VIBRATE;
        }

        public bool ShouldVibrate()
        {
            // Vibration is on for VIBRATE and LOUD unless absent.
            return !absent.CurrentAbsent && (_current.Value == Profile.VIBRATE || _current.Value == Profile.LOUD);
        }

        public bool ShouldPlayLoud()
        {
            return !absent.CurrentAbsent && _current.Value == Profile.LOUD;
        }

        /// <summary>
        /// Serialized as the EnumMember strings by StringEnumConverter.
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
