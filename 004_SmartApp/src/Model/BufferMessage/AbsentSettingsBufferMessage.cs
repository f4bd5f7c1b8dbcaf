/*
 * Settings message that reports whether the user is absent; MessageConverter picks it when
 * settingsType is "absent".
 */
using Newtonsoft.Json;
using SmartApp.Model.Enum;

namespace SmartApp.Model.BufferMessage
{
    public class AbsentSettingsBufferMessage : SettingsBufferMessage
    {
        public const string SettingJsonType = "absent";

        [JsonProperty]
        public bool IsAbsent { get; set; }

        public override string SettingsType => SettingJsonType;
    }
}
