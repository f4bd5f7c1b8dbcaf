/*
 * Settings message with the new and previous manual pre-alarm value, each written by name through
 * StringEnumConverter rather than as a number; MessageConverter selects it for "manualPreAlarm".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using SmartApp.Model.Enum;

namespace SmartApp.Model.BufferMessage
{
    public class ManualPreAlarmSettingsBufferMessage : SettingsBufferMessage
    {
        public const string SettingJsonType = "manualPreAlarm";

        [JsonProperty]
        [JsonConverter(typeof(StringEnumConverter))]
        public EPreAlarmValue PreAlarmValue { get; set; }

        [JsonProperty]
        [JsonConverter(typeof(StringEnumConverter))]
        public EPreAlarmValue PreviousValue { get; set; }

        public override string SettingsType => SettingJsonType;
    }
}
