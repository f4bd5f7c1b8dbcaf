// Stand-in for the phone's location service (ILocalLocationService) and its GPS and
// significant-change trackers: fixes come only from `gps LAT LNG` or a test calling Gps.
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using SmartApp.Common;
using SmartApp.Model;
using SmartApp.Model.Enum;

namespace Devices
{
    public class LocationService : ILocalLocationService
    {
        private readonly List<Tracker> _trackers = new List<Tracker>();

        public Location? LastKnown { get; private set; }
        public (LatLng Center, double Radius)? Region { get; private set; }
        public IReadOnlyList<Tracker> Trackers { get { lock (_trackers) return _trackers.ToArray(); } }

        // OS events; a test raises them with OnNext.
        public Subject<Unit> Paused { get; } = new Subject<Unit>();
        public Subject<VisitType> Visits { get; } = new Subject<VisitType>();
        public Subject<Unit> RegionLeft { get; } = new Subject<Unit>();

        /// <summary>
        /// A new fix: becomes the last known location and goes to every running tracker; leaving the
        /// monitored region raises RegionLeft once, as a geofence exit does.
        /// </summary>
        public void Gps(double lat, double lng, double accuracy = 5)
        {
            var location = new Location { Coordinates = new LatLng { Latitude = lat, Longitude = lng }, Accuracy = accuracy, Timestamp = DateTimeOffset.UtcNow };
            LastKnown = location;
            PlatformDevices.Log("gps", $"{lat}, {lng}");
            foreach (var tracker in Trackers)
            {
                tracker.OnLocation(location);
            }
            var region = Region;
            if (region != null && region.Value.Center.DistanceTo(location.Coordinates) > region.Value.Radius)
            {
                Region = null;
                RegionLeft.OnNext(Unit.Default);
            }
        }

        public ILocalLocationGpsTracker StartGpsTracker(Action<Location> onLocation) => Start(onLocation, false);

        public ILocalLocationSignificantChangeTracker StartSignificantChangeTracker(Action<Location> onLocation) => Start(onLocation, true);

        private Tracker Start(Action<Location> onLocation, bool significantChange)
        {
            var tracker = new Tracker(this, onLocation, significantChange);
            lock (_trackers) _trackers.Add(tracker);
            return tracker;
        }

        internal void Stop(Tracker tracker)
        {
            lock (_trackers) _trackers.Remove(tracker);
        }

        public Task<Location?> GetLastKnownLocation() => Task.FromResult(LastKnown);

        public IObservable<Unit> GetLocationUpdatesPaused() => Paused;

        public IObservable<VisitType> GetVisitTypeEvents() => Visits;

        public IObservable<Unit> GetRegionLeftEvents() => RegionLeft;

        public void MonitorRegion(LatLng coordinate, double radius) => Region = (coordinate, radius);

        public void StopMonitoringRegions() => Region = null;
    }

    /// <summary>
    /// A running tracker; keeps the interval, distance filter and mode it is given.
    /// </summary>
    public class Tracker : ILocalLocationSignificantChangeTracker
    {
        private readonly LocationService _service;

        public Action<Location> OnLocation { get; }
        public bool SignificantChange { get; }
        public long Interval { get; private set; }
        public double DistanceFilter { get; private set; }
        public ELocationMode LocationMode { get; private set; }

        public Tracker(LocationService service, Action<Location> onLocation, bool significantChange)
        {
            _service = service;
            OnLocation = onLocation;
            SignificantChange = significantChange;
        }

        public void SetInterval(long interval) => Interval = interval;

        public void SetDistanceFilter(double distance) => DistanceFilter = distance;

        public void SetLocationMode(ELocationMode locationMode) => LocationMode = locationMode;

        public void StopTracking() => _service.Stop(this);
    }
}
