/*
 * Turns alert JSON into the matching Alert subclass and writes alerts back as JSON. ReadJson picks
 * the subclass from the "type" field, and for alarms from "outgoing". ReadAlert then deserializes
 * with the same serializer and keeps the raw JObject on the alert. WriteJson prefers that stored
 * JObject and falls back to default serialization. The CanRead and CanWrite flags switch the
 * converter off during its own nested calls. NullableStringEnumConverter lets an unrecognized enum
 * string become null instead of failing the whole alert.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using SmartApp.Model.Alert;

// ReSharper disable RedundantDefaultMemberInitializer

namespace SmartApp.Model.Alert
{
    internal class NullableStringEnumConverter : StringEnumConverter
    {
        /// <summary>
        /// Any JsonSerializationException from the base enum parse yields null, so the properties
        /// that use this converter must be nullable enums. LocationAlert and StatusAlert show an
        /// upgrade-needed message for that null.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            try
            {
                return base.ReadJson(reader, objectType, existingValue, serializer);
            }
            catch (JsonSerializationException)
            {
                return null;
            }
        }
    }

    internal class AlertConverter : JsonConverter<Alert>
    {
        private bool _canRead = true;
        public override bool CanRead => _canRead;

        private bool _canWrite = true;
        public override bool CanWrite => _canWrite;

        public override Alert ReadJson(JsonReader reader, Type objectType, Alert existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            JObject jsonObject = JObject.Load(reader);
            // A missing or unmatched "type" falls to the default case and yields UnknownTypeAlert
            // rather than an error.
            switch (jsonObject["type"]?.ToString())
            {
                case AlarmAlert.JsonType:
                    // An absent "outgoing" field counts as false, so the alert is read as
                    // incoming.
                    bool outgoing = jsonObject["outgoing"] != null && jsonObject["outgoing"].ToObject<bool>();
                    if (outgoing)
                    {
                        return ReadAlert<OutgoingAlarmAlert>(jsonObject, serializer);
                    }
                    else
                    {
                        return ReadAlert<IncomingAlarmAlert>(jsonObject, serializer);
                    }
                case StatusAlert.JsonType:
                    return ReadAlert<StatusAlert>(jsonObject, serializer);
                case LocationAlert.JsonType:
                    return ReadAlert<LocationAlert>(jsonObject, serializer);
                case TextAlert.JsonType:
                    return ReadAlert<TextAlert>(jsonObject, serializer);
                case ResponderAcceptedAlert.JsonType:
                    return ReadAlert<ResponderAcceptedAlert>(jsonObject, serializer);
                default:
                    return ReadAlert<UnknownTypeAlert>(jsonObject, serializer);
            }
        }

        /// <summary>
        /// Reads json as R with this converter's reading switched off. The serializer then uses its
        /// default handling for R instead of calling ReadJson again on the same object. The loaded
        /// JObject is kept on the result for later writing.
        /// </summary>
        private R ReadAlert<R>(JObject json, JsonSerializer serializer) where R : Alert
        {
            // This flag lives on the instance and is reset in a finally block, so CanRead
            // returns to true even if ToObject throws.
            _canRead = false;
            try
            {
                var res = json.ToObject<R>(serializer);
                res.Json = json;
                return res;
            }
            finally
            {
                _canRead = true;
            }
        }


        public override void WriteJson(JsonWriter writer, Alert value, JsonSerializer serializer)
        {
            if (value.Json != null)
            {
                // Mutates the stored JObject, so the current SortingId is written out along with
                // the original fields.
                value.Json["sortingId"] = value.SortingId;
                serializer.Serialize(writer, value.Json);
                return;
            }

            // With CanWrite off, the nested Serialize uses default serialization for the alert
            // instead of calling WriteJson again.
            _canWrite = false;
            serializer.Serialize(writer, value);
            _canWrite = true;
        }
    }
}
