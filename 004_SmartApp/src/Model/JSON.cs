/*
 * Defines the shapes that server JSON is read into and written from, nested under one static
 * class. Because of this, model types with the same short name are written in full as
 * Model.IncomingAlarm. State is the aggregate snapshot: users, alerts, alarms, circles, friend
 * ids, the active circle, the server's Now, the user's outgoing alarm and the server-side
 * settings. Types that implement IKey expose a Key taken from their id or user field. Most
 * timestamp members use TimestampConverter for their wire format.
 */
using System;
using System.Collections.Generic;
using SmartApp.Common;
using SmartApp.Logic;

namespace SmartApp.Model
{
    public static class JSON
    {
        public class User : IKey<int>
        {
            public int? Id { get; set; }

            public Location? Location { get; set; }

            public string Name { get; set; }

            public string Place { get; set; }

            /// <summary>
            /// Newtonsoft.Json matches names case-insensitively when reading by default, so this
            /// lowercase name still binds on input. It is written exactly as spelled on output.
            /// </summary>
            public long? activeAlarmId { get; set; }

            [Newtonsoft.Json.JsonConverter(typeof(TimestampConverter))]
            public DateTimeOffset? LocationArrivedTimestamp { get; set; }

            [Newtonsoft.Json.JsonConverter(typeof(TimestampConverter))]
            public DateTimeOffset? LastUpdateTimestamp { get; set; }

            public UserStatus? Status { get; set; }

            public int Key
            {
                // Id.Value throws InvalidOperationException when Id is null, so Key can only be
                // read for users whose id was present in the JSON.
                get { return Id.Value; }
            }

            /// <summary>
            /// Responder.UpdateFromJson reads this and copies it onto the reactive model.
            /// </summary>
            public Model.IncomingAlarm.AlarmResponse? Response { get; set; }

            [Newtonsoft.Json.JsonConverter(typeof(TimestampConverter))]
            public DateTimeOffset? ClientResponseRegisteredOn { get; set; }
        }

        public class IncomingAlarm : IKey<long>
        {
            public Int64 Id { get; set; }

            public JSON.User Actor { get; set; }

            public Guid UniqueAlarmIdentifier { get; set; }
            public Alarm.AlarmType Type { get; set; }
            public Alarm.AlarmState State { get; set; }
            /// <summary>
            /// Each responder is a JSON.User, so reading its Key has the same non-null Id
            /// requirement.
            /// </summary>
            public IList<JSON.User> Responders { get; set; }

            [Newtonsoft.Json.JsonConverter(typeof(TimestampConverter))]
            public DateTimeOffset Timestamp { get; set; }

            public double? BatteryLevel { get; set; }

            public String ShortMessage { get; set; }

            public bool IsReceivedBySMS { get; set; }

            public SmartApp.State.NotificationProfile.Profile NotificationProfile { get; set; }

            public SmartApp.State.NotificationProfileSending.Profile NotificationProfileSending { get; set; }

            public Int32 AudioClipsAvailable { get; set; }

            public String MedicalInformation { get; set; }

            public String PersonsToNotify { get; set; }

            public String DoctorsToNotify { get; set; }

            public String VoipSession { get; set; }

            public Alarm.EAlarmResolveType ResolveType { get; set; }

            public Enum.EVoiceConnectionType VoiceConnectionType { get; set; }

            public long Key
            {
                get { return Id; }
            }
        }

        public class AlarmCircle : IKey<int>
        {
            public int Id { get; set; }

            public string Name { get; set; }

            public IList<JSON.User> Responders { get; set; }

            public int Key
            {
                get { return Id; }
            }
        }

        public class AlarmCircleList
        {
            public AlarmCircle[] listOfAlarmCircles { get; set; }
        }

        public class OutgoingAlarm
        {
            /// <summary>
            /// Model.OutgoingAlarm.UpdateFromJson copies both of these fields and nothing else.
            /// </summary>
            public Int64 Id { get; set; }

            public Alarm.AlarmType Type { get; set; }
        }

        public class Friend : IKey<int>
        {
            public int User { get; set; }

            public bool ShowOnMap { get; set; }

            public int Key
            {
                // The key is the referenced user's id, not an id of the friendship record, so two
                // entries for the same user share a key.
                get { return this.User; }
            }
        }

        public class Observer : IKey<int>
        {
            public int User { get; set; }

            public bool ShowOnMap { get; set; }

            public int Key
            {
                // Keyed by the observed user's id, in the same way as Friend.
                get { return this.User; }
            }
        }

        /// <summary>
        /// Feature settings, CanOverride flags and nested settings objects arrive together in one
        /// server object.
        /// </summary>
        public class ServersideUserSettings
        {
            public bool IsNewerVersionAvailable { get; set; }

            public bool ForceUpdateToNewversion { get; set; }

            public int CurrentAlarmCircleId { get; set; }

            public int? CurrentAlarmId { get; set; }

            public SmartApp.State.DratezaLogin? DratezaLogin { get; set; }

            public bool HasFriends { get; set; }

            public bool HasTeamMembers { get; set; }

            public bool HasManualTimeLoggingAbility { get; set; }

            public bool HasAutomaticTimeLoggingAbility { get; set; }

            /// <summary>
            /// This has no TimestampConverter, unlike CurrentServerTimestamps, so it uses
            /// Newtonsoft.Json's default date handling.
            /// </summary>
            public DateTimeOffset? CurrentCheckIn { get; set; }

            public String Nickname { get; set; }

            public Boolean IsBusy { get; set; }

            public Boolean IsSuspended { get; set; }

            public Boolean HideLocation { get; set; }

            public SmartApp.State.NotificationProfile.Profile NotificationProfile { get; set; }

            public SmartApp.State.NotificationProfileSending.Profile NotificationProfileSending { get; set; }

            public Boolean DisabledDoubleTap { get; set; }

            public Boolean DisabledManDownDetection { get; set; }

            public Boolean SMSFallback { get; set; }

            public String SMSNumber { get; set; }

            public Enum.ELinkGuardFrequency LinkGuardFrequency { get; set; }

            public Enum.EFallDetectionValue FallDetectionValue { get; set; }

            public Logic.FallReporter.Settings.FallDetectorSettings FallDetectorSettings { get; set; }

            public Enum.ENoMovementDetectionTime NoMovementDetectionTime { get; set; }

            public Enum.ENoMovementSensitivity NoMovementSensitivity { get; set; }

            public Enum.ENoMovementNotVerticalActive NonVerticalActive { get; set; }

            public Enum.ENoMovementPreAlarmTimer NoMovementPreAlarmTimer { get; set; }

            public LocationDetectorSettings LocationDetectorSettings { get; set; }

            public Enum.EDoubleTapSensitivity DoubleTapSensitivity { get; set; }

            public Boolean LinkGuardAudioWarningEnabled { get; set; }

            public Boolean PlacesAudioWarningEnabled { get; set; }

            public Boolean BatteryAudioWarningEnabled { get; set; }

            public Alarm.AlarmType ButtonAlarmType { get; set; }

            public Enum.EPreAlarmValue PreAlarmValue { get; set; }

            public Enum.EContentPage? StartupPage { get; set; }

            public Boolean CanOverrideDoubleTap { get; set; }

            public Boolean CanOverrideFallDetection { get; set; }

            public Boolean CanOverrideHideLocation { get; set; }

            public Boolean CanOverrideNotificationProfile { get; set; }

            public Boolean CanOverrideNotificationProfileSending { get; set; }

            public Boolean CanOverrideOnOff { get; set; }

            public Boolean CanOverridePreAlarm { get; set; }

            [Newtonsoft.Json.JsonConverter(typeof(TimestampConverter))]
            public DateTimeOffset? CurrentServerTimestamps { get; set; }

            public Int32 LinkGuardMax { get; set; }
            public String Hash { get; set; }

            /// <summary>
            /// SmsSettings exposes public fields, which Newtonsoft.Json fills just as it fills
            /// properties.
            /// </summary>
            public SmsSettings SmsSettings { get; set;}

            public AudioRecordSettings AudioRecordSettings { get; set; }

            public HwKeySettings HwKeySettings { get; set; }

            public ShareLocationSetting ShareLocationSetting { get; set; }
        }

        /// <summary>
        /// Type is a text tag sent beside the payload, and State carries the payload itself as T.
        /// </summary>
        public class StateMessage<T>
        {
            public String Type { get; set; }

            public T State { get; set; }
        }

        public class IncomingAlarms
        {
            /// <summary>
            /// A public field rather than a property, which Newtonsoft.Json still reads and writes.
            /// </summary>
            public IEnumerable<IncomingAlarm> Alarms;
        }

        public class IncomingAlerts
        {
            public List<Model.Alert.Alert> ListOfAlerts { get; set; }
        }

        /// <summary>
        /// Every member here is a public field except PhoneNumber, which is a property; both forms
        /// serialize.
        /// </summary>
        public class State
        {
            public IEnumerable<User> Users;

            public IEnumerable<Model.Alert.Alert> Alerts;

            public IEnumerable<IncomingAlarm> Alarms;

            public IEnumerable<AlarmCircle> Circles;

            public IEnumerable<int> Friends;

            public int ActiveCircle;

            /// <summary>
            /// This is the server's clock at the moment the snapshot was made, in the same format
            /// as other converted timestamps.
            /// </summary>
            [Newtonsoft.Json.JsonConverter(typeof(TimestampConverter))]
            public DateTimeOffset Now;

            public OutgoingAlarm UserAlarm;

            public ServersideUserSettings ServersideUserSettings;

            public SmartApp.State.DratezaLogin? DratezaLogin;
            public string PhoneNumber { get; set; }
        }

        public class VoipMessage
        {
            public string Session { get; set; }

            /// <summary>
            /// Event and Context are getter-only constants, so every serialized VoipMessage carries
            /// the same two values. Newtonsoft.Json writes them but cannot set them when reading.
            /// </summary>
            public string Event { get { return "start"; } }

            public string Context { get { return "alarm"; } }

            public string Name { get; set; }

            public int User { get; set; }
        }
    }
}
