/*
 * Settings message carrying the suspended flag; MessageConverter picks it for settingsType
 * "suspended".
 */
using Newtonsoft.Json;

namespace SmartApp.Model.BufferMessage
{
    public class SuspendedSettingsBufferMessage : SettingsBufferMessage
    {
        public const string SettingJsonType = "suspended";

        [JsonProperty]
        public bool IsSuspended { get; set; }

        public override string SettingsType => SettingJsonType;
    }
}
