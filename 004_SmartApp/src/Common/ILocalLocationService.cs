/*
 * Declares the arrival and departure visit kinds and a location contract. It starts GPS or
 * significant-change trackers that feed a callback, fetches a last known location that may be
 * null, exposes pause, visit and region-left streams, and monitors regions given a centre and
 * radius.
 */
using SmartApp.Model;
using System;
using System.Reactive;
using System.Threading.Tasks;

namespace SmartApp.Common
{
    public enum VisitType
    {
        Arrival,
        Departure
    }

    public interface ILocalLocationService
    {
        ILocalLocationGpsTracker StartGpsTracker(Action<Location> onLocation);
        ILocalLocationSignificantChangeTracker StartSignificantChangeTracker(Action<Location> onLocation);
        Task<Location?> GetLastKnownLocation();
        IObservable<Unit> GetLocationUpdatesPaused();
        IObservable<VisitType> GetVisitTypeEvents();
        IObservable<Unit> GetRegionLeftEvents();
        void MonitorRegion(LatLng coordinate, double radius);
        void StopMonitoringRegions();
    }
}
