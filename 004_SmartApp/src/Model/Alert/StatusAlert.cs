/*
 * Alert about the subject's state, such as the server connection being found or lost or the
 * battery running low, mapped to a localized message.
 */
using System;
using Newtonsoft.Json;
using SmartApp.Resources;

namespace SmartApp.Model.Alert
{
    internal class StatusAlert : Alert
    {
        public const string JsonType = "status";

        public override AlertCategory Category => AlertCategory.Status;
        
        [JsonProperty("subjectState")]
        [JsonConverter(typeof(NullableStringEnumConverter))]
        public SubjectState? SubjectState { get; set; }
        
        /// <summary>
        /// An unrecognized state string arrives as null and gives the upgrade-needed message. A
        /// value with no case here gives a null message.
        /// </summary>
        public override string Message =>
            SubjectState switch
            {
                Model.Alert.SubjectState.Found => Strings.server_connection_ok,
                Model.Alert.SubjectState.Lost => Strings.server_connection_lost,
                Model.Alert.SubjectState.BatteryLow => Strings.battery_low,
                null => Strings.message_upgrade_needed,
                _ => null
            };

        public override string SubMessage => null;
        
        public override bool ShowInboxIcon => false;
        
        public override string Type => JsonType;
    }
}
