/*
 * Buffered message carrying the device's push token string; MessageConverter reads it back for
 * type "deviceToken".
 */
using Newtonsoft.Json;
using SmartApp.Model.Enum;

namespace SmartApp.Model.BufferMessage
{
    public class DeviceTokenBufferMessage : BufferMessage
    {
        public const string JsonType = "deviceToken";

        [JsonProperty]
        public string DeviceToken { get; set; }

        public override EMessageType MessageType => EMessageType.DeviceToken;

        public override string Type => JsonType;
    }
}
