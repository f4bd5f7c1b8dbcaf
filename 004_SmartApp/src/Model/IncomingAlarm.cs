/*
 * Models an alarm received from the server, adding to the Alarm base an Id, timestamps, the local
 * user's response, an Actor, a keyed responder collection and details such as battery level,
 * messages, notification profiles and voice session data. UpdateFromJson copies a server
 * JSON.IncomingAlarm into this instance, reads the current user's Id from UserSession to pick out
 * that user's response, and stamps the local receive time from Clock. ToJson goes the other way
 * and builds a new JSON object from a given alarm's properties and responders. DismissAlarmServers
 * passes the Id of the alarm it is given, not of this instance, to the IncomingAlarms service.
 */
using DynamicData;
using DynamicData.Binding;
using ReactiveUI;
using SmartApp.Common;
using SmartApp.Model.Enum;
using SmartApp.State;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;

namespace SmartApp.Model
{
    public class IncomingAlarm : Alarm, IJsonConvertable<JSON.IncomingAlarm>, IKey<long>
    {
        public enum AlarmResponse
        {
            [EnumMember(Value = "rejected")] Rejected,
            [EnumMember(Value = "accepted")] Accepted
        }

        /// <summary>
        /// Closes the generic collection state over Responder values built from JSON.User and keyed
        /// by int; the empty body means all behaviour comes from AbstractCollectionState.
        /// </summary>
        private class AlarmUsers : AbstractCollectionState<Responder, JSON.User, int>
        {
        }

        [DataMember] public long Id { get; set; }

        private DateTimeOffset _timestamp;
        [DataMember]
        [Newtonsoft.Json.JsonConverter(typeof(TimestampConverter))]
        public DateTimeOffset Timestamp
        {
            get { return _timestamp; }
            set { this.RaiseAndSetIfChanged(ref _timestamp, value); }
        }

        /// <summary>
        /// Set from the local Clock each time UpdateFromJson runs, not from the JSON, so it records
        /// when this client last applied an update.
        /// </summary>
        private DateTimeOffset _timestampUpdateReceived;
        [DataMember]
        [Newtonsoft.Json.JsonConverter(typeof(TimestampConverter))]
        public DateTimeOffset TimestampUpdateReceived
        {
            get { return _timestampUpdateReceived; }
            set { this.RaiseAndSetIfChanged(ref _timestampUpdateReceived, value); }
        }

        /// <summary>
        /// Holds the current user's own response; UpdateFromJson sets it only from the matching
        /// responder entry, never from a top-level JSON field.
        /// </summary>
        private AlarmResponse? _response;
        [DataMember]
        public AlarmResponse? Response
        {
            get { return _response; }
            set { this.RaiseAndSetIfChanged(ref _response, value); }
        }

        private DateTimeOffset? _clientResponseRegisteredOn;
        [DataMember]
        public DateTimeOffset? ClientResponseRegisteredOn
        {
            get { return _clientResponseRegisteredOn; }
            set { this.RaiseAndSetIfChanged(ref _clientResponseRegisteredOn, value); }
        }

        /// <summary>
        /// Getter-only and created once; UpdateFromJson updates this same User in place, so
        /// references to Actor stay valid across updates.
        /// </summary>
        [DataMember]
        public User Actor { get; } = new User();

        private AlarmUsers _responders = new AlarmUsers();

        /// <summary>
        /// Responders exposes changes as a DynamicData stream for binding, while ListResponders
        /// gives the current items for one-off reads such as the loop in ToJson.
        /// </summary>
        public IObservable<IChangeSet<Responder, int>> Responders => _responders.Items;

        public IEnumerable<Responder> ListResponders => _responders.ListItems;

        private bool _isReceivedBySMS;
        [DataMember]
        public bool IsReceivedBySMS
        {
            get { return _isReceivedBySMS; }
            set { this.RaiseAndSetIfChanged(ref _isReceivedBySMS, value); }
        }

        private double? _batteryLevel;
        [DataMember]
        public double? BatteryLevel
        {
            get { return _batteryLevel; }
            set { this.RaiseAndSetIfChanged(ref _batteryLevel, value); }
        }

        private string _shortMessage;

        [DataMember]
        public string ShortMessage
        {
            get { return _shortMessage; }
            set { this.RaiseAndSetIfChanged(ref _shortMessage, value); }
        }

        /// <summary>
        /// Defaults to NORMAL until UpdateFromJson supplies a value.
        /// </summary>
        private SmartApp.State.NotificationProfile.Profile _notificationProfile = SmartApp.State.NotificationProfile.Profile.NORMAL;
        [DataMember]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public SmartApp.State.NotificationProfile.Profile NotificationProfile
        {
            get { return _notificationProfile; }
            set { this.RaiseAndSetIfChanged(ref _notificationProfile, value); }
        }

        private SmartApp.State.NotificationProfileSending.Profile _notificationProfileSending = SmartApp.State.NotificationProfileSending.Profile.NORMAL;
        [DataMember]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public SmartApp.State.NotificationProfileSending.Profile NotificationProfileSending
        {
            get { return _notificationProfileSending; }
            set { this.RaiseAndSetIfChanged(ref _notificationProfileSending, value); }
        }

        private int _audioClipsAvailable;
        [DataMember]
        public int AudioClipsAvailable
        {
            get { return _audioClipsAvailable; }
            set { this.RaiseAndSetIfChanged(ref _audioClipsAvailable, value); }
        }

        [DataMember]
        public string MedicalInformation { get; set; }

        [DataMember]
        public string PersonsToNotify { get; set; }

        [DataMember]
        public string DoctorsToNotify { get; set; }

        private string _voipSession;
        [DataMember]
        public string VoipSession
        {
            get { return _voipSession; }
            set { this.RaiseAndSetIfChanged(ref _voipSession, value); }
        }

        private SmartApp.Model.Enum.EVoiceConnectionType _voiceConnectionType;
        [DataMember]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public SmartApp.Model.Enum.EVoiceConnectionType VoiceConnectionType
        {
            get { return _voiceConnectionType; }
            set { this.RaiseAndSetIfChanged(ref _voiceConnectionType, value); }
        }

        public long Key => Id;

        /// <summary>
        /// Called when the alarm's page closes: fetches the alarm's last state from the server, which also drops
        /// it locally when the server no longer has it.
        /// </summary>
        public Task DismissAlarmServers(IncomingAlarm alarm) => DI.Get<IncomingAlarms>().SaveIncomingAlarmById(alarm.Id);

        public void UpdateFromJson(JSON.IncomingAlarm json)
        {
            Type = json.Type;
            State = json.State;

            Actor.UpdateFromJson(json.Actor);
            // The responder collection is updated before the current user's entry is looked up
            // below; both read the same json.Responders, which must be non-null because
            // FirstOrDefault is called on it.
            _responders.UpdateFull(json.Responders, AbstractCollectionState<Responder, JSON.User, int>.UpdateTrigger.LiveUpdate);

            // Finds the entry whose Id equals the signed-in user's Id from UserSession. Example:
            // with user Id 7 and responders 3 and 7, entry 7 is used; if 7 is absent nothing in
            // the block below changes.
            var identifiedResponder = json.Responders.FirstOrDefault(u => u.Id == DI.Get<UserSession>().UserId);
            if (identifiedResponder != null)
            {
                // A missing response leaves the previously stored Response and
                // ClientResponseRegisteredOn untouched, so a later update without a response does
                // not clear one already recorded.
                if (identifiedResponder.Response.HasValue)
                {
                    // Writing the backing fields with the property name raises the same change
                    // notifications the public setters would.
                    this.RaiseAndSetIfChanged(ref _response, identifiedResponder.Response, nameof(Response));
                    this.RaiseAndSetIfChanged(ref _clientResponseRegisteredOn, identifiedResponder.ClientResponseRegisteredOn, nameof(ClientResponseRegisteredOn));
                }
            }

            Timestamp = json.Timestamp;

            BatteryLevel = json.BatteryLevel;
            ShortMessage = json.ShortMessage;
            IsReceivedBySMS = json.IsReceivedBySMS;
            NotificationProfile = json.NotificationProfile;
            NotificationProfileSending = json.NotificationProfileSending;
            AudioClipsAvailable = json.AudioClipsAvailable;

            TimestampUpdateReceived  = DI.Get<Clock>().UtcNow;

            VoipSession = json.VoipSession;
            VoiceConnectionType = json.VoiceConnectionType;
            ResolveType = json.ResolveType;

            // Id is assigned after the other fields, so handlers of the change notifications
            // raised above still see the previous Id and Key.
            Id = json.Id;

            // These three texts are overwritten only when present, so an update that omits them
            // keeps the values already held.
            if (json.MedicalInformation != null)
            {
                MedicalInformation = json.MedicalInformation;
            }

            if (json.PersonsToNotify != null)
            {
                PersonsToNotify = json.PersonsToNotify;
            }

            if (json.DoctorsToNotify != null)
            {
                DoctorsToNotify = json.DoctorsToNotify;
            }
        }

        /// <summary>
        /// Reads everything from the incomingAlarm argument, not from this instance. Each responder
        /// is copied field by field into a fresh JSON.User, including its Response and
        /// ClientResponseRegisteredOn.
        /// </summary>
        public JSON.IncomingAlarm ToJson(IncomingAlarm incomingAlarm)
        {
            IList<JSON.User> respondersTmp = new List<JSON.User>();
            foreach (var responder in incomingAlarm.ListResponders)
            {
                JSON.User user = new JSON.User
                {
                    Id = responder.Id,
                    LastUpdateTimestamp = responder.LastUpdateTimestamp,
                    Location = responder.Location,
                    LocationArrivedTimestamp = responder.LocationArrivedTimestamp,
                    Name = responder.Name,
                    Place = responder.Place,
                    activeAlarmId = responder.ActiveAlarmId,
                    Status = responder.Status,
                    Response = responder.Response,
                    ClientResponseRegisteredOn = responder.ClientResponseRegisteredOn
                };
                respondersTmp.Add(user);
            }

            // The Actor copy carries no Response or ClientResponseRegisteredOn, and properties not
            // listed here, such as TimestampUpdateReceived and the base class's client stage
            // timestamps, are left as the new JSON object initializes them.
            return new JSON.IncomingAlarm
            {
                Id = incomingAlarm.Id,
                Actor = new JSON.User
                {
                    Id = incomingAlarm.Actor.Id,
                    LastUpdateTimestamp = incomingAlarm.Actor.LastUpdateTimestamp,
                    Location = incomingAlarm.Actor.Location,
                    LocationArrivedTimestamp = incomingAlarm.Actor.LocationArrivedTimestamp,
                    Name = incomingAlarm.Actor.Name,
                    Place = incomingAlarm.Actor.Place,
                    activeAlarmId = incomingAlarm.Actor.ActiveAlarmId,
                    Status = incomingAlarm.Actor.Status
                },
                AudioClipsAvailable = incomingAlarm.AudioClipsAvailable,
                BatteryLevel = incomingAlarm.BatteryLevel,
                ShortMessage = incomingAlarm.ShortMessage,
                DoctorsToNotify = incomingAlarm.DoctorsToNotify,
                IsReceivedBySMS = incomingAlarm.IsReceivedBySMS,
                MedicalInformation = incomingAlarm.MedicalInformation,
                NotificationProfile = incomingAlarm.NotificationProfile,
                NotificationProfileSending = incomingAlarm.NotificationProfileSending,
                PersonsToNotify = incomingAlarm.PersonsToNotify,
                State = incomingAlarm.State,
                Type = incomingAlarm.Type,
                Timestamp = incomingAlarm.Timestamp,
                UniqueAlarmIdentifier = incomingAlarm.UniqueAlarmIdentifier,
                Responders = respondersTmp,
                VoipSession = incomingAlarm.VoipSession,
                ResolveType = incomingAlarm.ResolveType,
                VoiceConnectionType = incomingAlarm.VoiceConnectionType
            };
        }
    }
}
