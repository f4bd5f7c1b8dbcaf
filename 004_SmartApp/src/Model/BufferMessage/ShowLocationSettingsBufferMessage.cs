/*
 * Settings message saying whether the user's location is shown, read back for settingsType
 * "showLocation".
 */
using Newtonsoft.Json;
using SmartApp.Model.Enum;

namespace SmartApp.Model.BufferMessage
{
    public class ShowLocationSettingsBufferMessage : SettingsBufferMessage
    {
        public const string SettingJsonType = "showLocation";

        [JsonProperty]
        public bool ShowLocation { get; set; }

        public override string SettingsType => SettingJsonType;
    }
}
