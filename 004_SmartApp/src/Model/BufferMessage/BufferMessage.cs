/*
 * Base for buffered messages: Type is the JSON discriminator that MessageConverter switches on,
 * MessageType is the in-app enum, and Json holds the raw object kept after reading.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ReactiveUI;
using SmartApp.Common;
using SmartApp.Model.Enum;
using System;

namespace SmartApp.Model.BufferMessage
{
    [JsonConverter(typeof(MessageConverter))]
    public abstract class BufferMessage : ReactiveObject
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }

        [JsonConverter(typeof(TimestampConverter))]
        [JsonProperty]
        public DateTimeOffset AddedTimestamp { get; set; }

        [JsonConverter(typeof(TimestampConverter))]
        [JsonIgnore]
        public DateTimeOffset? LastSendAttemptTimestamp { get; set; }

        [JsonIgnore]
        public abstract EMessageType MessageType { get; }

        /// <summary>
        /// MessageConverter looks up the lowercase key "type", so the serializer's naming must
        /// write this property as "type" for messages to read back as their subclass.
        /// </summary>
        [JsonProperty]
        public abstract string Type { get; }


        [JsonIgnore]
        public virtual JObject Json { get; set; }

        public static int GenerateRandomId()
        {
            return new Random().Next(0, int.MaxValue);
        }
    }
}
