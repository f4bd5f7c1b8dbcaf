/*
 * A plain container of numeric tuning values for location detection, carried inside
 * ServersideUserSettings, with no units or ranges enforced here.
 */
using System;

namespace SmartApp.Model
{
    public class LocationDetectorSettings
    {
        public Double DefaultDistance { get; set; }
        public Double UpdateInterval { get; set; }
        public Double GPSInactivityTimeOut { get; set; }
        public Double RegionRadius { get; set; }
        public Double UpdateTimeoutPercentage { get; set; }
        public Double StartupDistance { get; set; }
    }
}
