/*
 * Settings message carrying the busy flag, selected when settingsType is "status".
 */
using Newtonsoft.Json;


namespace SmartApp.Model.BufferMessage
{
    public class StatusSettingsBufferMessage : SettingsBufferMessage
    {
        public const string SettingJsonType = "status";

        [JsonProperty]
        public bool IsBusy { get; set; }

        public override string SettingsType => SettingJsonType;
    }
}
