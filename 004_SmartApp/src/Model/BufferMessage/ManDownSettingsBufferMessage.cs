/*
 * Settings message enabling or disabling the man-down option, chosen when settingsType is
 * "manDown".
 */
using Newtonsoft.Json;
using SmartApp.Model.Enum;

namespace SmartApp.Model.BufferMessage
{
    public class ManDownSettingsBufferMessage : SettingsBufferMessage
    {
        public const string SettingJsonType = "manDown";

        [JsonProperty]
        public bool IsEnabled { get; set; }

        public override string SettingsType => SettingJsonType;
    }
}
