/*
 * Defines the abstract, observable base shared by alarm models: an identifier, client-side
 * timestamps for several stages, a type, a state and a resolve type. Each property stores into a
 * private field through ReactiveUI's RaiseAndSetIfChanged, so subscribers are notified only when
 * the stored value actually changes. The nested enums fix the wire names used when these values
 * are written as JSON.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ReactiveUI;
using SmartApp.Common;

namespace SmartApp.Model
{
    /// <summary>
    /// With [DataContract] on the type, Json.NET and the data-contract serializers include only
    /// members marked [DataMember], so a new property must carry that attribute to be persisted.
    /// </summary>
    [DataContract ]
    public abstract class Alarm : ReactiveObject
    {
        private Guid _uniqueAlarmIdentifier;

        private DateTimeOffset? _clientPreAlarmCreatedOn;
        /// <summary>
        /// Unlike the other stage timestamps this one is not nullable, so until it is set it holds
        /// default(DateTimeOffset) rather than null.
        /// </summary>
        private DateTimeOffset _clientAlarmCreatedOn;
        private DateTimeOffset? _clientAlarmToEmergencyOn;
        private DateTimeOffset? _clientResolvedOn;
        private AlarmType _type;
        private AlarmState _state;
        private EAlarmResolveType _resolveType;
        

        [DataMember]
        public Guid UniqueAlarmIdentifier
        {
            get => _uniqueAlarmIdentifier;
            // Assigning the same Guid again raises no PropertyChanged event, the same rule every
            // setter in this class follows.
            set => this.RaiseAndSetIfChanged(ref _uniqueAlarmIdentifier, value);
        }

        [DataMember]
        [JsonConverter(typeof(TimestampConverter))]
        public DateTimeOffset? ClientPreAlarmCreatedOn
        {
            get => _clientPreAlarmCreatedOn;
            set => this.RaiseAndSetIfChanged(ref _clientPreAlarmCreatedOn, value);
        }

        [DataMember]
        [JsonConverter(typeof(TimestampConverter))]
        public DateTimeOffset ClientAlarmCreatedOn
        {
            get => _clientAlarmCreatedOn;
            set => this.RaiseAndSetIfChanged(ref _clientAlarmCreatedOn, value);
        }

        [DataMember]
        [JsonConverter(typeof(TimestampConverter))]
        public DateTimeOffset? ClientAlarmToEmergencyOn
        {
            get => _clientAlarmToEmergencyOn;
            set => this.RaiseAndSetIfChanged(ref _clientAlarmToEmergencyOn, value);
        }

        [DataMember]
        [JsonConverter(typeof(TimestampConverter))]
        public DateTimeOffset? ClientResolvedOn
        {
            get => _clientResolvedOn;
            set => this.RaiseAndSetIfChanged(ref _clientResolvedOn, value);
        }

        /// <summary>
        /// No property-level converter is needed here: the AlarmType enum itself carries
        /// StringEnumConverter, so it is still written as a string.
        /// </summary>
        [DataMember]
        public AlarmType Type
        {
            get => _type;
            set => this.RaiseAndSetIfChanged(ref _type, value);
        }

        [DataMember]
        [JsonConverter(typeof(StringEnumConverter))]
        public AlarmState State
        {
            get => _state;
            set => this.RaiseAndSetIfChanged(ref _state, value);
        }

        [DataMember]
        [JsonConverter(typeof(StringEnumConverter))]
        public EAlarmResolveType ResolveType
        {
            get => _resolveType;
            set => this.RaiseAndSetIfChanged(ref _resolveType, value);
        }

        /// <summary>
        /// StringEnumConverter honours the EnumMember values, so ManDown is written as "manDown"
        /// and reading "manDown" yields ManDown; changing a Value changes what is sent and what is
        /// accepted.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum AlarmType
        {
            [EnumMember(Value = "emergency")] Emergency,
            [EnumMember(Value = "assistance")] Assistance,
            [EnumMember(Value = "manDown")] ManDown
        }

        [JsonConverter(typeof(StringEnumConverter))]
        public enum AlarmState
        {
            [EnumMember(Value = "active")] Active,
            [EnumMember(Value = "escalated")] Escalated,
            [EnumMember(Value = "resolved")] Resolved,
            [EnumMember(Value = "preAlarm")] PreAlarm
        }

        [JsonConverter(typeof(StringEnumConverter))]
        public enum EAlarmResolveType
        {
         
            [EnumMember(Value = "doubleConfirmation")]
            DoubleConfirmation,
            [EnumMember(Value = "noConfirmation")] 
            NoConfirmation

        }



    }
}
