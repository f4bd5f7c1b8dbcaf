/*
 * Represents a location fix in its JSON shape: coordinates and speed are always written, while
 * accuracy, beacon info and timestamp are left out when null.
 */
using System;
using Newtonsoft.Json;
using SmartApp.Common;
using SmartApp.State;

namespace SmartApp.Model
{
    public struct Location
    {
        [JsonProperty("coordinates")]
        public LatLng Coordinates { get; set; }

        [JsonProperty("accuracy", NullValueHandling = NullValueHandling.Ignore)]
        public double? Accuracy { get; set; }

        [JsonProperty("drateza", NullValueHandling = NullValueHandling.Ignore)]
        public BeaconInfo? Drateza { get; set; }

        [JsonProperty("timestamp", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(TimestampConverter))]
        public DateTimeOffset? Timestamp { get; set; }

        [JsonProperty("speed")]
        public double Speed { get; set; }

        [JsonIgnore]
        public LatLng CurrentCoordinates {
            get
            {
                // Beacon info with a non-empty entity name overrides the raw fix. A null beacon or
                // an empty name falls back to Coordinates, and JsonIgnore keeps this derived value
                // out of the payload.
                if ((!string.IsNullOrEmpty(Drateza?.EntityName)))
                {
                    return Drateza.Value.Coordinates;
                }
                return Coordinates;
            }
        }
    }
}
