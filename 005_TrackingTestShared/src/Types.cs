using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using System.Threading.Tasks;
using System.Net.Http;
using System.Text;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using static TrackingTest.Shared.Events.RegionEvent;

namespace TrackingTest.Shared
{
    public abstract class Event
    {
        /// <summary>
        /// Defaults to creation time in UTC, so events that are not given a timestamp carry the
        /// moment they were built.
        /// </summary>
        public DateTimeOffset Timestamp { get; set; } = DateTimeOffset.UtcNow;
        public int Id { get; set; }
        public string User { get; set; }
        public double BatteryLevel { get; set;}
        public LatLng Coordinate { get; set; } = new LatLng();
        public DateTimeOffset? LocationTimestamp { get; set; } = DateTimeOffset.UtcNow;
        public string Message { get; set; }
        
        [JsonIgnore]
        public DateTimeOffset ArrivedAtServer { get; set; } = DateTimeOffset.UtcNow;

        protected Event()
        {
        }

        /// <summary>
        /// TypeNameHandling.All writes a type name with each object, which lets Decode rebuild the
        /// concrete subclass. The binder limits which names are accepted.
        /// </summary>
        public static JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.All,
            SerializationBinder = new EventSerializationBinder()
        };
        public string Encode()
        {
            return JsonConvert.SerializeObject(this, Formatting.None, Settings);
        }

        public static Event Decode(string json)
        {
            return JsonConvert.DeserializeObject<Event>(json, Settings);
        }
    }

    class EventSerializationBinder : DefaultSerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            var type = base.BindToType(assemblyName, typeName);
            // Only Event subclasses, LatLng and List<Event> may be rebuilt from stored or received
            // JSON; any other type name throws.
            if (typeof(Event).IsAssignableFrom(type) || type == typeof(LatLng) || type == typeof(List<Event>))
            {
                return type;
            }
            throw new JsonSerializationException("Type not allowed: " + typeName);
        }
    }

    public class LatLng
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public class TrackingLogger
    {
        /// <summary>The tracking server the events are sent to; the start points it at this machine.</summary>
        public static string Host {
            get{ return Preferences.Get("tracking_host", "https://tracking.example"); }
            set{ Preferences.Set("tracking_host", value); }
        }

        public static string User { 
            get{ return Preferences.Get("trackinguser", ""); }
            set{  Preferences.Set("trackinguser", value); }
        }

        /// <summary>
        /// Loaded once, on first use of the class, from the same preference key that SaveEvents
        /// writes. An empty store decodes to an empty list.
        /// </summary>
        private static readonly List<Event> events = JsonConvert.DeserializeObject<List<Event>>(Preferences.Get("trackingevents", "[]"), Event.Settings);
        
        public static int Count => events.Count;
 
        public static void Log(Event evt)
        {
            // Events are dropped rather than kept when no user is set.
            if (User != "") {
                // The check runs before the add, so the list can reach 1501. At 1501, the oldest
                // 100 are removed, leaving 1401, and the new event makes 1402.
                if (events.Count > 1500) {
                    events.RemoveRange(0, 100);
                }

                evt.BatteryLevel = Battery.ChargeLevel;
                events.Add(evt);

                SaveEvents();
            }
        }
        
        /// <summary>
        /// Each element is serialized with Event.Settings so its type name survives a reload.
        /// ToList serializes a copy of the list.
        /// </summary>
        static string JSON => "[" + string.Join(",", events.ToList().Select(e => JsonConvert.SerializeObject(e, Event.Settings))) + "]";
        
        static void SaveEvents ()
        {
            Preferences.Set("trackingevents", JSON);
        }

        public static async Task SendEvents()
        {
            // The current user is stamped on every event before serializing, overriding whatever
            // was stored.
            events.ToList().ForEach(e => e.User = User);
            var sent = new HashSet<Event>(events);
            var client = new HttpClient();
            var content = new StringContent(JSON, Encoding.UTF8, "application/json");

            var response = await client.PutAsync(Host + "/events/" + User, content);

            // Events are cleared only on a success status; otherwise they stay stored for the next
            // attempt.
            if (response.IsSuccessStatusCode) {
                events.RemoveAll(e => sent.Contains(e));
                SaveEvents();
            } 
        }

    }

}
