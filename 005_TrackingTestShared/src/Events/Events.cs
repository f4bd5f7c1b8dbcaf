using System;
using Xamarin.Essentials;
namespace TrackingTest.Shared.Events
{
    /// <summary>
    /// Every event type must derive from Event, or the binder rejects it on decode.
    /// </summary>
    public class DebugEvent : Event
    {
    }

    public class ErrorEvent : Event
    {
        public string Error { get; set; }
    }

    public class LocationEvent : Event
    {
        public double HorizontalAccuracy { get; set; }
        public double VerticalAccuracy { get; set; }
        public double Speed { get; set; }
        public double DistanceFilter {get; set;}
    }

    public class UpdatesPausedEvent : Event
    {
    }

    public class PingEvent : Event
    {
    }

    public class RegionEvent : Event
    {
        public double Radius { get; set; }
        /// <summary>
        /// The property name matches the base class name, so the nested enum is imported with using
        /// static elsewhere.
        /// </summary>
        public RegionEventType Event { get; set; }
        
        public enum RegionEventType { Entered, Exited }
        
    }

    public class StartEvent : Event
    {
    }

    public class VisitEvent : Event
    {
        /// <summary>
        /// Arrival and Departure have no default, unlike Timestamp.
        /// </summary>
        public DateTimeOffset Arrival { get; set; }
        public DateTimeOffset Departure { get; set; }
    }
}
