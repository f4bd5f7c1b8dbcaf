/*
 * Settings message with the new and previous no-movement pre-alarm timer; both enums are written
 * as member names, so renaming a member changes the JSON and stored messages with the old name no
 * longer read back.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using SmartApp.Model.Enum;

namespace SmartApp.Model.BufferMessage
{
    public class ManDownPreAlarmSettingsBufferMessage : SettingsBufferMessage
    {
        public const string SettingJsonType = "manDownPreAlarm";

        [JsonProperty]
        [JsonConverter(typeof(StringEnumConverter))]
        public ENoMovementPreAlarmTimer PreAlarmValue { get; set; }

        [JsonProperty]
        [JsonConverter(typeof(StringEnumConverter))]
        public ENoMovementPreAlarmTimer PreviousValue { get; set; }

        public override string SettingsType => SettingJsonType;
    }
}
