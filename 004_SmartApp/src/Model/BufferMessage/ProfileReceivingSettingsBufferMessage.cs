/*
 * Settings message with the new and previous receiving notification profile; both are written as
 * enum names by StringEnumConverter, and the message is selected by settingsType
 * "notificationProfileReceiving".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using SmartApp.Model.Enum;
using SmartApp.State;


namespace SmartApp.Model.BufferMessage
{
    public class ProfileReceivingSettingsBufferMessage : SettingsBufferMessage
    {
        public const string SettingJsonType = "notificationProfileReceiving";

        [JsonProperty]
        [JsonConverter(typeof(StringEnumConverter))]
        public NotificationProfile.Profile NotificationProfile { get; set; }

        [JsonProperty]
        [JsonConverter(typeof(StringEnumConverter))]
        public NotificationProfile.Profile PreviousValue { get; set; }

        public override string SettingsType => SettingJsonType;
    }
}
