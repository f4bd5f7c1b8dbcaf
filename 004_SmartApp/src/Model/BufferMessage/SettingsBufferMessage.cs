/*
 * Shared base for settings messages: all of them report type "settings" and MessageType Settings,
 * and each subclass names itself through SettingsType.
 */
using Newtonsoft.Json;
using SmartApp.Model.Enum;

namespace SmartApp.Model.BufferMessage
{
    
    public abstract class SettingsBufferMessage : BufferMessage
    {
        public const string JsonType = "settings";

        public override EMessageType MessageType => EMessageType.Settings;

        public override string Type => JsonType;

        [JsonProperty]
        public abstract string SettingsType { get; }
    }
}
