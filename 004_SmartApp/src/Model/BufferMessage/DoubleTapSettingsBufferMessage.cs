/*
 * Settings message turning the double-tap option on or off, selected by settingsType "doubleTap"
 * when read back.
 */
using Newtonsoft.Json;
using SmartApp.Model.Enum;

namespace SmartApp.Model.BufferMessage
{
    public class DoubleTapSettingsBufferMessage : SettingsBufferMessage
    {
        public const string SettingJsonType = "doubleTap";

        [JsonProperty]
        public bool IsEnabled { get; set; }

        public override string SettingsType => SettingJsonType;
    }
}
