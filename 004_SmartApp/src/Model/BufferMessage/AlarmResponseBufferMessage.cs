/*
 * Buffered message carrying a ResponderAlarmResponse; MessageConverter selects this class for JSON
 * whose type is "alarmResponse".
 */
using Newtonsoft.Json;
using SmartApp.Model.Enum;

namespace SmartApp.Model.BufferMessage
{
    public class AlarmResponseBufferMessage : BufferMessage
    {
        public const string JsonType = "alarmResponse";


        [JsonProperty]
        public ResponderAlarmResponse Response { get; set; }

        public override EMessageType MessageType => EMessageType.AlarmResponse;

        public override string Type => JsonType;
    }
}
