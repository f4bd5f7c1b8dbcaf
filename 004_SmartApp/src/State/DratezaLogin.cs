/*
 * Two plain value types: one holds a URL, customer, API key and a scanning flag; the other holds
 * beacon records read and written through Newtonsoft.Json, with coordinates typed as LatLng from
 * SmartApp.Model.
 */
using SmartApp.Model;

namespace SmartApp.State
{
    /// <summary>
    /// As a struct, this is copied on assignment, so setting a property on a copy leaves the
    /// original unchanged.
    /// </summary>
    public struct DratezaLogin
    {
        public string Url { get; set; }
        public string Customer { get; set; }
        public string ApiKey { get; set; }
        public bool ContinuousScanning { get; set; }
    }

    public struct BeaconInfo
    {
        /// <summary>
        /// These attributes fix the JSON key names, so renaming a C# property does not change the
        /// wire format.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("beaconCode")]
        public string BeaconCode { get; set; }
        [Newtonsoft.Json.JsonProperty("entityId")]
        public string EntityId { get; set; }
        [Newtonsoft.Json.JsonProperty("entityName")]
        public string EntityName { get; set; }
        [Newtonsoft.Json.JsonProperty("coordinates")]
        public LatLng Coordinates { get; set; }
        /// <summary>
        /// If the JSON has no "floor" key, Floor keeps its default of 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("floor")]
        public int Floor { get; set; }
        [Newtonsoft.Json.JsonProperty("mapId")]
        public string MapId { get; set; }
    }
}
