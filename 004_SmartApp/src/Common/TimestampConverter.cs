/*
 * Converts DateTimeOffset to and from Unix timestamps in whole seconds for Newtonsoft.Json.
 */
using System;
using Newtonsoft.Json;

namespace SmartApp.Common {

    public class TimestampConverter : JsonConverter {

        public override bool CanConvert(Type objectType) =>
            objectType == typeof(DateTimeOffset);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer) {
            var timestamp = serializer.Deserialize<long?>(reader);
            // JSON null maps to null; 90 becomes epoch plus 90 seconds, offset zero.
            return timestamp != null ? (object)DateTimeOffset.FromUnixTimeSeconds(timestamp.Value) : null;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) {
            // Other values write nothing. The cast truncates toward zero: 1999 ms writes 1, and
            // -1500 ms writes -1.
            if (value is DateTimeOffset offset)
                writer.WriteValue((long)(offset.ToUnixTimeMilliseconds() / 1000.0));
        }
    }
}
