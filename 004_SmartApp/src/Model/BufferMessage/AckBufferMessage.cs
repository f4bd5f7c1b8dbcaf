/*
 * Buffered message carrying a push notification acknowledgement; MessageConverter maps JSON whose
 * type is "ack" back to this class.
 */
using Newtonsoft.Json;
using SmartApp.Model.Enum;

namespace SmartApp.Model.BufferMessage
{ 
    public class AckBufferMessage : BufferMessage
    {
        public const string JsonType = "ack";

        [JsonProperty]
        public PushNotificationAck PushNotificationAck { get; set; }

        public override EMessageType MessageType => EMessageType.Ack;

        public override string Type => JsonType;
    }
}
