/*
 * Reads buffered messages back from JSON by loading a JObject, switching on its "type" key and,
 * for "settings", on "settingsType", then deserializing into the matching subclass. Unrecognized
 * or missing keys yield an UnknownTypeMessage instead of an exception. The CanRead and CanWrite
 * flags are switched off around the nested calls, so reading or writing through the same
 * serializer uses Json.NET's default handling instead of re-entering this converter.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System;

namespace SmartApp.Model.BufferMessage
{
    

    /// <summary>
    /// Turns a JsonSerializationException from the base enum reader, such as an unknown member
    /// name, into a null result instead of letting it propagate.
    /// </summary>
    class NullableStringEnumConverter : StringEnumConverter
    {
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

    class MessageConverter : JsonConverter<BufferMessage>
    {
        private bool _canRead = true;
        private bool _canWrite = true;

        public override BufferMessage ReadJson(JsonReader reader, Type objectType, BufferMessage existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // Loading the whole object first lets the discriminator be read wherever "type"
            // appears among the properties.
            var json = JObject.Load(reader);
            string type = json["type"]?.ToString();

            switch (type)
            {
                case AlarmBufferMessage.JsonType:
                    return ReadMessage<AlarmBufferMessage>(json, serializer);

                case AlarmResponseBufferMessage.JsonType:
                    return ReadMessage<AlarmResponseBufferMessage>(json, serializer);

                case LinkGuardBufferMessage.JsonType:
                    return ReadMessage<LinkGuardBufferMessage>(json, serializer);

                case AckBufferMessage.JsonType:
                    return ReadMessage<AckBufferMessage>(json, serializer);

                // All settings messages share type "settings" and the second key picks the
                // subclass, e.g. {"type":"settings","settingsType":"doubleTap"} gives a
                // DoubleTapSettingsBufferMessage.
                case SettingsBufferMessage.JsonType:
                    switch (json["settingsType"]?.ToString())
                    {
                        case SuspendedSettingsBufferMessage.SettingJsonType:
                            return ReadMessage<SuspendedSettingsBufferMessage>(json, serializer);

                        case ManDownSettingsBufferMessage.SettingJsonType:
                            return ReadMessage<ManDownSettingsBufferMessage>(json, serializer);

                        case AbsentSettingsBufferMessage.SettingJsonType:
                            return ReadMessage<AbsentSettingsBufferMessage>(json, serializer);

                        case StatusSettingsBufferMessage.SettingJsonType:
                            return ReadMessage<StatusSettingsBufferMessage>(json, serializer);
                        case ShowLocationSettingsBufferMessage.SettingJsonType:
                            return ReadMessage<ShowLocationSettingsBufferMessage>(json, serializer);
                        case DoubleTapSettingsBufferMessage.SettingJsonType:
                            return ReadMessage<DoubleTapSettingsBufferMessage>(json, serializer);
                        case ProfileReceivingSettingsBufferMessage.SettingJsonType:
                            return ReadMessage<ProfileReceivingSettingsBufferMessage>(json, serializer);
                        case ProfileSendingSettingsBufferMessage.SettingJsonType:
                            return ReadMessage<ProfileSendingSettingsBufferMessage>(json, serializer);

                        case ManualPreAlarmSettingsBufferMessage.SettingJsonType:
                            return ReadMessage<ManualPreAlarmSettingsBufferMessage>(json, serializer);

                        case ManDownPreAlarmSettingsBufferMessage.SettingJsonType:
                            return ReadMessage<ManDownPreAlarmSettingsBufferMessage>(json, serializer);
                        // A settings message with an unknown or missing settingsType is kept as an
                        // UnknownTypeMessage rather than rejected.
                        default:
                            return ReadMessage<UnknownTypeMessage>(json, serializer);
                    }

                case PlacesBufferMessage.JsonType:
                    return ReadMessage<PlacesBufferMessage>(json, serializer);

                case DeviceTokenBufferMessage.JsonType:
                    return ReadMessage<DeviceTokenBufferMessage>(json, serializer);

                case LogoutBufferMessage.JsonType:
                    return ReadMessage<LogoutBufferMessage>(json, serializer);

                default:
                    return ReadMessage<UnknownTypeMessage>(json, serializer);
            }
        }

        private R ReadMessage<R>(JObject json, JsonSerializer serializer) where R : BufferMessage
        {
            // With CanRead false, ToObject on the same serializer falls back to default object
            // reading for this converter instance instead of calling ReadJson again; the finally
            // block restores the flag even when reading throws.
            _canRead = false;
            try
            {
                var instance = json.ToObject<R>(serializer);
                // Keeps the source JObject so fields with no mapped property stay available to
                // callers.
                instance.Json = json;
                return instance;
            }
            finally
            {
                _canRead = true;
            }
        }

        public override void WriteJson(JsonWriter writer, BufferMessage value, JsonSerializer serializer)
        {
            // Turned off so Serialize writes the object with default handling rather than
            // recursing into this WriteJson.
            _canWrite = false;
            serializer.Serialize(writer, value);
            _canWrite = true;
        }

        public override bool CanRead => _canRead;

        public override bool CanWrite => _canWrite;
    }
}
