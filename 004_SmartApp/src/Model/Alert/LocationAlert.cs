/*
 * Alert for arriving at or departing from a named location; its message is built from the event
 * and the location name.
 */
using Newtonsoft.Json;
using Xamarin.Forms;
using SmartApp.Resources;
using System;
using System.Runtime.Serialization;

namespace SmartApp.Model.Alert
{
    internal class LocationAlert : Alert
    {
        public const string JsonType = "location";

        public override AlertCategory Category => AlertCategory.Location;
        
        /// <summary>
        /// Unrecognized event strings become null through NullableStringEnumConverter. The accepted
        /// JSON values are the EnumMember names arrived and departed.
        /// </summary>
        [JsonProperty] [JsonConverter(typeof(NullableStringEnumConverter))] public LocationEvent? Event { get; set; }
        
        [JsonProperty] public string Location { get; set; }

        /// <summary>
        /// A null event gives the upgrade-needed text. Any value outside the two named members
        /// throws NotSupportedException.
        /// </summary>
        public override string Message =>
            Event switch
            {
                LocationEvent.Arrived => string.Format(Strings.location_alert_arrived_x, Location),
                LocationEvent.Departed => string.Format(Strings.location_alert_departed_x, Location),
                null => Strings.message_upgrade_needed,
                _ => throw new NotSupportedException()
            };

        public override string SubMessage => null;

        public override bool ShowInboxIcon => false;

        public override string Type => JsonType;
        
        public enum LocationEvent
        {
            [EnumMember(Value = "arrived")]
            Arrived,

            [EnumMember(Value = "departed")]
            Departed,
        }
    }
}
