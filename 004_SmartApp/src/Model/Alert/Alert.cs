/*
 * Base for inbox alerts: holds the JSON-mapped identity, timestamp, subject and sound, and leaves
 * message text, category, type and icon visibility to subclasses. Json.NET routes it through
 * AlertConverter, and Json keeps a raw object that is never serialized itself.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ReactiveUI;
using SmartApp.Common;
using SmartApp.State;
using System;


namespace SmartApp.Model.Alert
{
    [JsonConverter(typeof(AlertConverter))]
    public abstract class Alert : ReactiveObject
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }

        [JsonProperty] 
        public int SortingId { get; set; } 

        [JsonConverter(typeof(TimestampConverter))]
        [JsonProperty] 
        public DateTimeOffset Timestamp { get; set; } = DI.Get<Clock>().UtcNow;

        [JsonProperty]
        public string Subject { get; set; } = "";

        [JsonProperty]
        public int SubjectId { get; set; } = -1;

        [JsonProperty]
        public string Sound { get; set; }

        [JsonIgnore]
        public abstract AlertCategory Category { get; }

        [JsonIgnore]
        public abstract string Message { get; }

        [JsonIgnore]
        public abstract string SubMessage { get; }

        [JsonProperty]
        public abstract string Type { get; }

        [JsonIgnore]
        public virtual JObject Json { get; set; }

        [JsonIgnore]
        public abstract bool ShowInboxIcon { get; }

        public enum AlertCategory
        {
            Emergency = 0,
            Assistance = 1,
            Location = 2,
            Status = 3,
            Text = 4,
        }

        /// <summary>
        /// Creates a new Random on each call; Next's upper bound is exclusive, so results lie
        /// between 0 and int.MaxValue - 1.
        /// </summary>
        public static int GenerateRandomId()
        {
            return new Random().Next(0, int.MaxValue);
        }

               
    }
}
