/*
 * Settings message with the new and previous sending notification profile; both are written as
 * enum names by StringEnumConverter, and MessageConverter selects it when settingsType is
 * "notificationProfileSending".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using SmartApp.Model.Enum;
using SmartApp.State;

namespace SmartApp.Model.BufferMessage
{
    public class ProfileSendingSettingsBufferMessage : SettingsBufferMessage
    {
        public const string SettingJsonType = "notificationProfileSending";

        [JsonProperty]
        [JsonConverter(typeof(StringEnumConverter))]
        public NotificationProfileSending.Profile NotificationProfileSending { get; set; }

        [JsonProperty]
        [JsonConverter(typeof(StringEnumConverter))]
        public NotificationProfileSending.Profile PreviousValue { get; set; }

        public override string SettingsType => SettingJsonType;
    }
}
