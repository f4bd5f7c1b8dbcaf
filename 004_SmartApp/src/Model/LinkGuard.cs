/*
 * Packages location and battery readings for upload, each stamped once at creation from the
 * injected Clock and readable only. LinkGuardBatch groups them together with a StillToBeSynced
 * count.
 */
using SmartApp.Common;
using SmartApp.State;
using System;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SmartApp.Model
{
    public class LinkGuard
    {
        DateTimeOffset _timeStamp;

        public LinkGuard ( )
        {
            // Clock is resolved through DI during construction, so it must be registered before
            // any LinkGuard is created.
            this._timeStamp = DI.Get<Clock>().UtcNow;
        }

        [JsonProperty]
        public Location Location { get; set; }

        [JsonProperty]
        public double BatteryLevel { get; set; }

        [JsonProperty]
        [JsonConverter(typeof(TimestampConverter))]
        public DateTimeOffset Timestamp { get { return _timeStamp; } }
    }

    public class LinkGuardBatch
    {
        [JsonProperty]
        public List<LinkGuard> LinkGuards { get; set; }

        [JsonProperty]
        public int StillToBeSynced { get; set; }
    }
}
