/*
 * Buffered message carrying a queue-backed LinkguardList and the time it was last updated; both
 * are serialized, the timestamp through TimestampConverter.
 */
using Newtonsoft.Json;
using SmartApp.Common;
using SmartApp.Model.Enum;
using System;

namespace SmartApp.Model.BufferMessage
{
    public class LinkGuardBufferMessage : BufferMessage
    {
        public const string JsonType = "linkguard";

        [JsonProperty]
        public LinkguardList LinkGuards { get; set; }

        [JsonConverter(typeof(TimestampConverter))]
        [JsonProperty]
        public DateTimeOffset LastUpdatedTimeStamp { get; set; }

        public override EMessageType MessageType => EMessageType.LinkGuard;

        public override string Type => JsonType;
    }
}
