/*
 * Buffered message carrying a named place for a user as latitude and longitude doubles;
 * MessageConverter reads JSON type "places" back into it.
 */
using Newtonsoft.Json;
using SmartApp.Model.Enum;

namespace SmartApp.Model.BufferMessage
{
    public class PlacesBufferMessage : BufferMessage
    {
        public const string JsonType = "places";

        [JsonProperty]
        public int UserId { get; set; }

        [JsonProperty]
        public double Latitude { get; set; }

        [JsonProperty]
        public double Longitude { get; set; }

        [JsonProperty]
        public string Name { get; set; }

        public override EMessageType MessageType => EMessageType.Places;

        public override string Type => JsonType;
    }
}
