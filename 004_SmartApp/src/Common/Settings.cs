/*
 * Keeps the app's settings and user state in Xamarin.Essentials Preferences, with one property per
 * setting: its getter reads a key and falls back to a default, and its setter writes the key
 * straight back. No field here caches a value, so every get calls Preferences again, and a set is
 * seen at once by every Settings instance and by any other code using the same key. Enums are
 * stored in one of two ways: as lower-case names that are parsed back ignoring case, or as int
 * values that are cast back. Grouped settings for fall detection, location detection, SMS and
 * audio recording are spread over several keys and rebuilt into a new object on each read. Debug
 * joins many of these values into one text block.
 */
using System;
using Xamarin.Essentials;
using SmartApp.Logic;
using SmartApp.Model;
using SmartApp.Model.Enum;
using static SmartApp.State.UserSession;
using SmartApp.Logic.FallReporter.Settings;

namespace SmartApp.Common
{
    /// <summary>
    /// The key string is the only link between a stored value and its property. Renaming a key, or
    /// changing its case, makes existing installs read the default again, and the old value stays
    /// stored under the old key.
    /// </summary>
    public class Settings
    {

        private readonly Lazy<Charging> _charging;

        /// <summary>
        /// Only stores the Lazy wrapper and does not touch its Value, so building a Settings object
        /// does not create the Charging instance.
        /// </summary>
        public Settings(Lazy<SmartApp.Logic.Charging> charging)
        {
            _charging = charging;
        }

        /// <summary>
        /// Each reference below calls that property's getter, so reading Debug performs one
        /// Preferences read per key and shows the values as they are stored right now. Enum values
        /// print by name. Grouped settings such as FallDetectorSettings and
        /// LocationDetectorSettings print through their own ToString. An unparseable stored enum
        /// name makes Debug throw along with that getter. Some properties are not listed, among
        /// them CurrentCheckIn, ButtonAlarmType, Hash, LinkGuardMax, SmsSettings and
        /// AudioRecordSettings.
        /// </summary>
        public string Debug =>
            $"Token: {Token}\n" +
            $"ServerEnvironment: {ServerEnvironment}\n" +
            $"DeviceToken: {DeviceToken}\n" +
            $"Username: {Username}\n" +
            $"UserId: {UserId}\n" +
            $"Alerts: {Alerts}\n" +
            $"Alarms: {Alarms}\n" +
            $"BufferMessages: {BufferMessages}\n" +
            $"Circles: {Circles}\n" +
            $"ActiveCircle: {ActiveCircle}\n" +
            $"Responders: {Responders}\n" +
            $"Friends: {Friends}\n" +
            $"Observers: {Observer}\n" +
            $"CurrentAlarm: {CurrentAlarm}\n" +
            $"CurrentAlarmId: {CurrentAlarmId}\n" +
            $"IsAbsent: {IsAbsent}\n" +
            $"IsBusy: {IsBusy}\n" +
            $"IsSuspended: {IsSuspended}\n" +
            $"DoubleTapEnabled: {DoubleTapEnabled}\n" +
            $"FallDetectionEnabled: {FallDetectionEnabled}\n" +
            $"HideLocation: {ShowLocation}\n" +
            $"CanChangeLocationSetting: {CanChangeLocationSetting}\n" +
            $"UpdatesLost: {UpdatesLost}\n" +
            $"NotificationProfile: {NotificationProfile}\n" +
            $"NotificationProfileSending: {NotificationProfileSending}\n" +
            $"DratezaLogin: {DratezaLogin}\n" +
            $"HasFriends: {HasFriends}\n" +
            $"AppVersion: {AppVersion}\n" +
            $"HasObservers: {HasObservers}\n" +
            $"ShareLocationSetting: {ShareLocationSetting}\n" +
            $"LinkGuardFrequency: {LinkGuardFrequency}\n" +
            $"AbsentDuringCharging: {AbsentDuringCharging}\n" +
            $"FallDetectionValue: {FallDetectionValue}\n" +
            $"FallDetectionSettings: {FallDetectorSettings}\n" +
            $"NoMovementDetectionTime: {NoMovementDetectionTime}\n" +
            $"NoMovementNotVerticalActive: {NoMovementNotVerticalActive}\n" +
            $"NoMovementPreAlarm: {NoMovementPreAlarm}\n" +
            $"NoMovementSensitivity: {NoMovementSensitivity}\n" +
            $"LocationDetectorSettings: {LocationDetectorSettings}\n" +
            $"DoubleTapSensitivity: {DoubleTapSensitivity}\n" +
            $"PreAlarmValue: {PreAlarmValue}\n" +
            $"LinkGuardAudioWarningEnabled: {LinkGuardAudioWarningEnabled}\n" +
            $"PlacesAudioWarningEnabled: {PlacesAudioWarningEnabled}\n" +
            $"BadgeName: {BadgeName}\n" +
            $"BadgeGuid: {BadgeGuid}\n" +
            $"SMSFallback: {SMSFallback}\n" +
            $"CanOverrideDoubleTap: {CanOverrideDoubleTap}\n" +
            $"CanOverrideFallDetection: {CanOverrideFallDetection}\n" +
            $"CanOverrideHideLocation: {CanOverrideHideLocation}\n" +
            $"CanOverrideIsAbsent: {CanOverrideIsAbsent}\n" +
            $"CanOverrideStatus: {CanOverrideStatus}\n" +
            $"CanOverrideNotificationProfile: {CanOverrideNotificationProfile}\n" +
            $"CanOverrideNotificationProfileSending: {CanOverrideNotificationProfileSending}\n" +
            $"CanOverridePreAlarm: {CanOverridePreAlarm}\n" +
            $"CanOverrideOnOff: {CanOverrideOnOff}\n" +
            $"SMSFallbackPhoneNumber: {SMSFallbackPhoneNumber}\n" +
            $"UpdateRate: {UpdateRate}\n" +
            $"HwKeyEnable: {HwKeyEnable}\n" +
            $"HwKeyId: {HwKeyId}\n" +
            $"HwKeyPressedDuation: {HwKeyPressDuration}\n" +
            $"ActivePage: {StartUpPage}\n";


        public string Token
        {
            // Returns null until a value has been stored, so callers must treat null as "no token
            // yet".
            get => Preferences.Get("token", null);
            set => Preferences.Set("token", value);
        }

        public API.Environment ServerEnvironment
        {
            // The default is the lower-cased name of Production, which matches how the setter
            // writes values, so an unset key and a stored value go through the same parse.
            // Enum.Parse with ignoreCase true maps the lower-case text back to the member. A
            // stored string that names no member and is not a number makes this getter throw
            // ArgumentException.
            get => (API.Environment)Enum.Parse(typeof(API.Environment), Preferences.Get("api_environment", API.Environment.Production.ToString().ToLower()), true);
            // Stored as the lower-cased member name rather than as an int, so reordering or
            // renumbering API.Environment does not change what a stored value means, but renaming
            // a member does.
            set => Preferences.Set("api_environment", value.ToString().ToLower());
        }

        /// <summary>
        /// The server of the Local environment; the start points it at this machine.
        /// </summary>
        public string LocalServerUrl
        {
            get => Preferences.Get("local_server_url", "http://192.168.2.6:22000");
            set => Preferences.Set("local_server_url", value);
        }

        public string DeviceToken
        {
            get => Preferences.Get("device_token", null);
            set => Preferences.Set("device_token", value);
        }

        public string Username
        {
            get => Preferences.Get("username", null);
            set => Preferences.Set("username", value);
        }

        public int UserId
        {
            // Reads 0 while no user id has been stored.
            get => Preferences.Get("user_id", 0);
            set => Preferences.Set("user_id", value);
        }

        public string Alerts
        {
            // Unset lists read as the text "[]", an empty JSON array, rather than null. The same
            // holds for Alarms, BufferMessages, Circles, Responders, Friends and Observer.
            // ActiveCircle and CurrentAlarm differ: they return null when unset.
            get => Preferences.Get("alerts", "[]");
            set => Preferences.Set("alerts", value);
        }

        public string Alarms
        {
            // The key name differs from the property name, so search for "incoming_alarms" when
            // tracing stored alarm data.
            get => Preferences.Get("incoming_alarms", "[]");
            set => Preferences.Set("incoming_alarms", value);
        }

        public string BufferMessages
        {
            get => Preferences.Get("buffer_messages", "[]");
            set => Preferences.Set("buffer_messages", value);
        }

        public string Circles
        {
            get => Preferences.Get("circles", "[]");
            set => Preferences.Set("circles", value);
        }

        public string ActiveCircle
        {
            // Returns null, not "[]", when nothing is stored, so a reader has to handle null here.
            get => Preferences.Get("active_alarm_circle", null);
            set => Preferences.Set("active_alarm_circle", value);
        }

        public string Responders
        {
            get => Preferences.Get("responder_users", "[]");
            set => Preferences.Set("responder_users", value);
        }

        public string Friends
        {
            get => Preferences.Get("friend_users", "[]");
            set => Preferences.Set("friend_users", value);
        }

        public string Observer
        {
            get => Preferences.Get("observer_users", "[]");
            set => Preferences.Set("observer_users", value);
        }

        public string CurrentAlarm
        {
            get => Preferences.Get("current_alarm", null);
            set => Preferences.Set("current_alarm", value);
        }

        public int CurrentAlarmId
        {
            // Returns -1 until a value is stored. This makes an unset alarm id distinguishable
            // from an id of 0.
            get => Preferences.Get("current_alarm_id", -1);
            set => Preferences.Set("current_alarm_id", value);
        }

        public bool IsAbsent
        {
            get => Preferences.Get("is_absent", false);
            set => Preferences.Set("is_absent", value);
        }

        public bool IsBusy
        {
            get => Preferences.Get("is_busy", false);
            set => Preferences.Set("is_busy", value);
        }

        public bool IsSuspended
        {
            get => Preferences.Get("is_suspended", false);
            set => Preferences.Set("is_suspended", value);
        }

        public bool DoubleTapEnabled
        {
            get => Preferences.Get("double_tap_enabled", false);
            set => Preferences.Set("double_tap_enabled", value);
        }

        public bool FallDetectionEnabled
        {
            get => Preferences.Get("fall_detection_enabled", false);
            set => Preferences.Set("fall_detection_enabled", value);
        }

        public bool ShowLocation
        {
            get => Preferences.Get("hide_location", false);
            set => Preferences.Set("hide_location", value);
        }

        public bool CanChangeLocationSetting
        {
            get => Preferences.Get("can_change_location_setting", false);
            set => Preferences.Set("can_change_location_setting", value);
        }

        public int UpdatesLost
        {
            // A counter stored as an int. It reads 0 until first set, and nothing here bounds its
            // value.
            get => Preferences.Get("updates_lost", 0);
            set => Preferences.Set("updates_lost", value);
        }

        public SmartApp.State.NotificationProfile.Profile NotificationProfile
        {
            // Follows the same name-based scheme as ServerEnvironment. The fallback "normal" must
            // match a member of Profile, ignoring case, or reading an unset key throws.
            get => (SmartApp.State.NotificationProfile.Profile)Enum.Parse(typeof(SmartApp.State.NotificationProfile.Profile), Preferences.Get("notification_profile", "normal"), true);
            set => Preferences.Set("notification_profile", value.ToString().ToLower());
        }

        public SmartApp.State.NotificationProfileSending.Profile NotificationProfileSending
        {
            // Uses its own key, separate from notification_profile, so the two profiles are stored
            // and defaulted independently even though both fall back to "normal".
            get => (SmartApp.State.NotificationProfileSending.Profile)Enum.Parse(typeof(SmartApp.State.NotificationProfileSending.Profile), Preferences.Get("notification_profile_sending", "normal"), true);
            set => Preferences.Set("notification_profile_sending", value.ToString().ToLower());
        }

        public string DratezaLogin
        {
            // Falls back to an empty string rather than null when unset. AppVersion, BadgeName,
            // SMSFallbackPhoneNumber and Hash behave the same way.
            get => Preferences.Get("drateza_login", "");
            set => Preferences.Set("drateza_login", value);
        }

        public bool HasFriends
        {
            get => Preferences.Get("has_friends", false);
            set => Preferences.Set("has_friends", value);
        }

        public string AppVersion
        {
            get => Preferences.Get("app_version", "");
            set => Preferences.Set("app_version", value);
        }

        public bool HasObservers
        {
            get => Preferences.Get("has_observers", false);
            set => Preferences.Set("has_observers", value);
        }

        /// <summary>
        /// This flag and HasAutomaticTimeLoggingAbility default to false, so both abilities read as
        /// absent until something stores true.
        /// </summary>
        public bool HasManualTimeLoggingAbility
        {
            get => Preferences.Get("has_manual_timelogging_ability", false);
            set => Preferences.Set("has_manual_timelogging_ability", value);
        }

        public bool HasAutomaticTimeLoggingAbility
        {
            get => Preferences.Get("has_automatic_timelogging_ability", false);
            set => Preferences.Set("has_automatic_timelogging_ability", value);
        }

        public DateTimeOffset? CurrentCheckIn
        {
            get
            {

                // The raw text is read with a null fallback. A missing key therefore reaches
                // DateTimeOffset.Parse as null.
                var settingValue = Preferences.Get("current_checkin", null);
                DateTimeOffset? returnValue = null;

                // Every parse failure lands in the empty catch and leaves returnValue null. That
                // covers a missing key (null), an empty string and text in an unexpected format.
                // The getter therefore never throws and returns null for anything it cannot read.
                try
                {
                    returnValue = DateTimeOffset.Parse(settingValue);
                }
                catch
                {

                }

                return returnValue;
                
            }
            // A null value turns into the empty string through Nullable.ToString, and the getter
            // later fails to parse that back, which yields null. A real value is written through
            // DateTimeOffset.ToString and read back with DateTimeOffset.Parse, so both sides rely
            // on the same default text format.
            set => Preferences.Set("current_checkin", value.ToString());
        }

        public ShareLocationSetting ShareLocationSetting
        {
            // Stored as an int and cast back without validation. A stored number with no matching
            // member comes back as an undefined enum value rather than throwing. Every int-based
            // enum property below works the same way: Preferences holds the number, so reordering
            // or renumbering an enum changes what stored values mean.
            get => (ShareLocationSetting)Preferences.Get("share_location_setting", (int)ShareLocationSetting.WhenAlerting);
            set => Preferences.Set("share_location_setting", (int)value);
        }

        public ELinkGuardFrequency LinkGuardFrequency
        {
            get => (ELinkGuardFrequency)Preferences.Get("link_guard_frequency", (int)ELinkGuardFrequency.EnergySaver);
            set => Preferences.Set("link_guard_frequency", (int)value);
        }

        public bool AbsentDuringCharging
        {
            get => Preferences.Get("absent_during_charging", false);
            set => Preferences.Set("absent_during_charging", value);
        }

        public EFallDetectionValue FallDetectionValue
        {
            // Defaults to SportsMode while nothing is stored. This is separate from
            // FallDetectionEnabled, which defaults to false.
            get => (EFallDetectionValue)Preferences.Get("fall_detection_value", (int)EFallDetectionValue.SportsMode);
            set => Preferences.Set("fall_detection_value", (int)value);
        }

        public FallDetectorSettings FallDetectorSettings
        {
            // Each read builds a new FallDetectorSettings filled from nine keys, and any key
            // missing falls back to the constant beside it. Changing a field on the returned
            // object stores nothing. The object must be assigned back through the setter for the
            // change to persist.
            get
            {
                // These constants are only the fallbacks for keys that have never been written.
                // Once the setter has run, the stored values win, so editing a constant here does
                // not affect devices that already saved settings.
                const float freeFallThreshold = 0.5f;
                const float freeFallTimeMilliseconds = 200f;
                const float impactThreshold = 3f;
                const float impactTimewindowMilliseconds = 200f;
                const float noMoveThreshold = 0.2f;

                const float noMoveTime = 5f;
                // The only integer among the defaults. Its key is read and written through the int
                // overloads of Preferences, while the other eight go through the float overloads.
                const int angleDifference = 10;
                const float validationThreshold = 1.5f;
                const float validationTime = 30f;
                var returnValue = new FallDetectorSettings();
                returnValue.FreeFallThreshold = Preferences.Get("fall_detector_freefall_threshold", freeFallThreshold);
                returnValue.FreeFallTimeMilliseconds = Preferences.Get("fall_detector_freefall_time_milliseconds", freeFallTimeMilliseconds);
                returnValue.ImpactThreshold = Preferences.Get("fall_detector_impact_threshold", impactThreshold);
                returnValue.ImpactTimewindowMilliseconds = Preferences.Get("fall_detector_Impact_timewindow_milliseconds", impactTimewindowMilliseconds);
                returnValue.NoMoveThreshold = Preferences.Get("fall_detector_nomove_threshold", noMoveThreshold);
                returnValue.NoMoveTime = Preferences.Get("fall_detector_no_move_time", noMoveTime);
                returnValue.AngleDifference = Preferences.Get("fall_detector_angle_difference", angleDifference);
                returnValue.ValidationThreshold = Preferences.Get("fall_detector_validation_threshold", validationThreshold);
                returnValue.ValidationTime = Preferences.Get("fall_detector_validation_time", validationTime);
                return returnValue;
            }
            // Writes all nine keys in turn from the given object. A later read returns these
            // values instead of the defaults.
            set
            {
                Preferences.Set("fall_detector_freefall_threshold", value.FreeFallThreshold);
                Preferences.Set("fall_detector_freefall_time_milliseconds", value.FreeFallTimeMilliseconds);
                Preferences.Set("fall_detector_impact_threshold", value.ImpactThreshold);
                Preferences.Set("fall_detector_Impact_timewindow_milliseconds", value.ImpactTimewindowMilliseconds);
                Preferences.Set("fall_detector_nomove_threshold", value.NoMoveThreshold);
                Preferences.Set("fall_detector_no_move_time", value.NoMoveTime);
                Preferences.Set("fall_detector_angle_difference", value.AngleDifference);
                Preferences.Set("fall_detector_validation_threshold", value.ValidationThreshold);
                Preferences.Set("fall_detector_validation_time", value.ValidationTime);
            }
        }

        public int HwKeyId
        {
            // Defaults to 1015 until another id is stored.
            get => Preferences.Get("hwkeyid", 1015);
            set => Preferences.Set("hwkeyid", value);
        }

        public bool HwKeyEnable
        {
            // Unlike most boolean settings here, this defaults to true, so the hardware key counts
            // as enabled on an install that has never stored the flag.
            get => Preferences.Get("hwkeyenable", true);
            set => Preferences.Set("hwkeyenable", value);
        }

        public int HwKeyPressDuration
        {
            // Defaults to 10 until set. Nothing here limits the range of stored values.
            get => Preferences.Get("hwkeypressduration", 10);
            set => Preferences.Set("hwkeypressduration", value);
        }



        public ENoMovementDetectionTime NoMovementDetectionTime
        {
            // The four no-movement settings use the int-cast scheme. Their defaults are Sixty,
            // Normal, Enabled and Fifteen until a value is stored.
            get => (ENoMovementDetectionTime)Preferences.Get("no_movement_detection_time", (int)ENoMovementDetectionTime.Sixty);
            set => Preferences.Set("no_movement_detection_time", (int)value);
        }

        public ENoMovementSensitivity NoMovementSensitivity
        {
            get => (ENoMovementSensitivity)Preferences.Get("no_movement_sensitivity", (int)ENoMovementSensitivity.Normal);
            set => Preferences.Set("no_movement_sensitivity", (int)value);
        }

        public ENoMovementNotVerticalActive NoMovementNotVerticalActive
        {
            get => (ENoMovementNotVerticalActive)Preferences.Get("no_movement_not_vertical_active", (int)ENoMovementNotVerticalActive.Enabled);
            set => Preferences.Set("no_movement_not_vertical_active", (int)value);
        }

        public ENoMovementPreAlarmTimer NoMovementPreAlarm
        {
            get => (ENoMovementPreAlarmTimer)Preferences.Get("no_movement_pre_alarm_timer", (int)ENoMovementPreAlarmTimer.Fifteen);
            set => Preferences.Set("no_movement_pre_alarm_timer", (int)value);
        }

        public LocationDetectorSettings LocationDetectorSettings
        {
            // Rebuilt from four int keys on every read, with the constants below as fallbacks. As
            // with FallDetectorSettings, edits to the returned object persist only after being
            // assigned back.
            get
            {
                const int defaultDistance = 100;
                const int updateInterval = 60;
                const int gpsInactivityTimeOut = 600;
                const int regionRadius = 200;
                var returnValue = new LocationDetectorSettings();
                returnValue.DefaultDistance = Preferences.Get("location_detector_default_distance", defaultDistance);
                returnValue.UpdateInterval = Preferences.Get("location_detector_update_interval", updateInterval);
                returnValue.GPSInactivityTimeOut = Preferences.Get("location_detector_gps_inactivity_timeout", gpsInactivityTimeOut);
                returnValue.RegionRadius = Preferences.Get("location_detector_region_radius", regionRadius);
                return returnValue;
            }
            // Stores all four fields under their separate keys. The getter reads them back
            // individually, so each key falls back on its own if it is missing.
            set
            {
                Preferences.Set("location_detector_default_distance", value.DefaultDistance);
                Preferences.Set("location_detector_update_interval", value.UpdateInterval);
                Preferences.Set("location_detector_gps_inactivity_timeout", value.GPSInactivityTimeOut);
                Preferences.Set("location_detector_region_radius", value.RegionRadius);
            }
        }

        public EDoubleTapSensitivity DoubleTapSensitivity
        {
            get => (EDoubleTapSensitivity)Preferences.Get("double_tap_sensitivity", (int)EDoubleTapSensitivity.Normal);
            set => Preferences.Set("double_tap_sensitivity", (int)value);
        }

        public EPreAlarmValue PreAlarmValue
        {
            // Defaults to Zero while unset.
            get => (EPreAlarmValue)Preferences.Get("pre_alarm_value", (int)EPreAlarmValue.Zero);
            set => Preferences.Set("pre_alarm_value", (int)value);
        }

        public bool LinkGuardAudioWarningEnabled
        {
            get => Preferences.Get("link_guard_audio_warning_enabled", false);
            set => Preferences.Set("link_guard_audio_warning_enabled", value);
        }

        public bool PlacesAudioWarningEnabled
        {
            get => Preferences.Get("places_audio_warning_enabled", false);
            set => Preferences.Set("places_audio_warning_enabled", value);
        }

        public bool BatteryAudioWarningEnabled
        {
            // Not part of Debug, unlike LinkGuardAudioWarningEnabled and
            // PlacesAudioWarningEnabled. It defaults to false in the same way.
            get => Preferences.Get("battery_audio_warning_enabled", false);
            set => Preferences.Set("battery_audio_warning_enabled", value);
        }

        public Alarm.AlarmType ButtonAlarmType
        {
            // Defaults to Emergency while unset. Stored as an int like the other int-based enums.
            get => (Alarm.AlarmType)Preferences.Get("button_alarm_type", (int)Alarm.AlarmType.Emergency);
            set => Preferences.Set("button_alarm_type", (int)value);
        }

        public string BadgeName
        {
            // This key, BadgeGuid and SMSFallback are written in PascalCase, unlike the snake_case
            // keys elsewhere. The getter and setter must use the same spelling.
            get => Preferences.Get("BadgeName", "");
            set => Preferences.Set("BadgeName", value);
        }

        public Guid BadgeGuid
        {
            // A missing key reads as an empty string, which TryParse rejects. Any text that is not
            // a valid Guid also comes back as Guid.Empty instead of throwing.
            get => Guid.TryParse(Preferences.Get("BadgeGuid", ""),out var parsedValue) ? parsedValue : Guid.Empty;
            // Written with Guid.ToString, the hyphenated format that TryParse reads back in the
            // getter.
            set => Preferences.Set("BadgeGuid", value.ToString());
        }

        /// <summary>The host (with port, if any) that the badge's images and firmware are fetched from over FTP.</summary>
        public string BadgeFtpHost
        {
            get => Preferences.Get("badge_ftp_host", "settings.badgevendor.example");
            set => Preferences.Set("badge_ftp_host", value);
        }

        public bool SMSFallback
        {
            // Defaults to true, so SMS fallback counts as on until something stores false.
            get => Preferences.Get("SMSFallback", true);
            set => Preferences.Set("SMSFallback", value);
        }

        public bool CanOverrideDoubleTap
        {
            // Every CanOverride flag defaults to false. Until a value is stored, each one reads as
            // not allowed.
            get => Preferences.Get("can_override_double_tap", false);
            set => Preferences.Set("can_override_double_tap", value);
        }

        public bool CanOverrideFallDetection
        {
            get => Preferences.Get("can_override_fall_detection", false);
            set => Preferences.Set("can_override_fall_detection", value);
        }

        public bool CanOverrideHideLocation
        {
            get => Preferences.Get("can_override_hide_location", false);
            set => Preferences.Set("can_override_hide_location", value);
        }

        public bool CanOverrideIsAbsent
        {
            get => Preferences.Get("can_override_is_absent", false);
            set => Preferences.Set("can_override_is_absent", value);
        }

        public bool CanOverrideStatus
        {
            get => Preferences.Get("can_override_status", false);
            set => Preferences.Set("can_override_status", value);
        }

        public bool CanOverrideNotificationProfile
        {
            get => Preferences.Get("can_override_notification_profile", false);
            set => Preferences.Set("can_override_notification_profile", value);
        }

        public bool CanOverrideNotificationProfileSending
        {
            get => Preferences.Get("can_override_notification_profile_sending", false);
            set => Preferences.Set("can_override_notification_profile_sending", value);
        }

        public bool CanOverridePreAlarm
        {
            get => Preferences.Get("can_override_pre_alarm", false);
            set => Preferences.Set("can_override_pre_alarm", value);
        }

        public bool CanOverrideOnOff
        {
            get => Preferences.Get("can_override_on_off", false);
            set => Preferences.Set("can_override_on_off", value);
        }

        public string SMSFallbackPhoneNumber
        {
            get => Preferences.Get("sms_fallback_phone_number", "");
            set => Preferences.Set("sms_fallback_phone_number", value);
        }

        public int UpdateRate
        {
            // Defaults to 2500 until set.
            get => Preferences.Get("update_rate", 2500);
            set => Preferences.Set("update_rate", value);
        }

        public ESessionState UserSessionSate
        {
            // With no stored value the session reads as SignedOut, so a fresh install starts in
            // that state.
            get => (ESessionState)Preferences.Get("session_state", (int)ESessionState.SignedOut);
            set => Preferences.Set("session_state", (int)value);
        }

        public int LinkGuardMax
        {
            // Reads 0 while no maximum has been stored.
            get => Preferences.Get("linkguard_max", 0);
            set => Preferences.Set("linkguard_max", value);
        }

        public string Hash
        {
            // Returns an empty string until a hash is stored.
            get => Preferences.Get("hash", "");
            set => Preferences.Set("hash", value);
        }

        public EContentPage StartUpPage
        {
            // Defaults to ResponderPage, so that page is returned until another one is stored.
            get => (EContentPage)Preferences.Get("startup_page", (int)EContentPage.ResponderPage);
            set => Preferences.Set("startup_page", (int)value);
        }

        public SmsSettings SmsSettings
        {
            // Rebuilt from three int keys on each read. The default hold-off is 20 seconds, the
            // interval 60 seconds and the maximum 3 messages. Assign a modified object back
            // through the setter to persist it.
            get
            {
                const int smsSendHoldOffTimeSeconds = 20;
                const int smsSendIntervalSeconds = 60;
                const int smsMaxNrOfMessages = 3;
                var returnValue = new SmsSettings();
                returnValue.SmsSendHoldOffTimeSeconds = Preferences.Get("sms_send_hold_off_time_seconds", smsSendHoldOffTimeSeconds);
                returnValue.SmsSendIntervalSeconds = Preferences.Get("sms_send_interval_seconds", smsSendIntervalSeconds);
                returnValue.SmsMaxNrOfMessages = Preferences.Get("sms_max_nr_of_messages", smsMaxNrOfMessages);
                return returnValue;
            }
            set
            {
                // Writes each field under its own key. A later read fills any key still missing
                // from the constants in the getter.
                Preferences.Set("sms_send_hold_off_time_seconds", value.SmsSendHoldOffTimeSeconds);
                Preferences.Set("sms_send_interval_seconds", value.SmsSendIntervalSeconds);
                Preferences.Set("sms_max_nr_of_messages", value.SmsMaxNrOfMessages);
            }
        }

        public AudioRecordSettings AudioRecordSettings
        {
            // Built from two int keys with defaults of 30 and 900. The second key is
            // "max_audio_record_duration", which does not follow the property name, so trace it by
            // the key string.
            get
            {
                const int audioRecordInterval = 30;
                const int maximunAudioRecordDuration = 900;
                var returnValue = new AudioRecordSettings();
                returnValue.AudioRecordInterval = Preferences.Get("audio_record_interval", audioRecordInterval);
                returnValue.MaximunAudioRecordDuration = Preferences.Get("max_audio_record_duration", maximunAudioRecordDuration);
                return returnValue;
            }
            // Stores both values. Like the other grouped settings, changes reach storage only
            // through this setter, not by editing an object returned from the getter.
            set
            {
                Preferences.Set("audio_record_interval", value.AudioRecordInterval);
                Preferences.Set("max_audio_record_duration", value.MaximunAudioRecordDuration);
            }

        }
    }
}
