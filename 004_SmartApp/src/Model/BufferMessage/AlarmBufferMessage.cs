/*
 * Buffered message wrapping an OutgoingAlarm; JSON whose type is "alarm" is read back into this
 * class by MessageConverter.
 */
using Newtonsoft.Json;
using SmartApp.Model.Enum;

namespace SmartApp.Model.BufferMessage
{
    public class AlarmBufferMessage : BufferMessage
    {
        public const string JsonType = "alarm";

        [JsonProperty]
        public OutgoingAlarm Alarm { get; set; }

        public override EMessageType MessageType => EMessageType.Alarm;

        public override string Type => JsonType;
    }
}
