/*
 * Exposes device location as observable streams that only run while location permission is
 * granted. The significant-change and GPS trackers are each started inside Observable.Create when
 * a subscriber attaches, emit the last known location first, and are stopped when that
 * subscription is disposed or permission changes. Foreground GPS locations switch on and off with
 * the app's foreground state. GetSingleLocation merges both streams and keeps the most accurate
 * reading until a threshold or timeout, falling back to the last known location; the remaining
 * methods hand straight through to the location service.
 */
using Microsoft.AppCenter.Crashes;
using ReactiveUI;
using SmartApp.Model;
using SmartApp.Model.Enum;
using SmartApp.State;
using Splat;
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;


namespace SmartApp.Common
{
    public class LocationTracker
    {
        /// <summary>
        /// Optional settings streams for the significant-change tracker only; GpsLocations takes
        /// its own parameters instead. They are read when that tracker starts, so assigning them
        /// later does not reach a running tracker, and a null stream leaves that setting unchanged.
        /// </summary>
        public IObservable<double> updateInterval;
        public IObservable<double> distanceFilter;
        public IObservable<ELocationMode> locationMode;
        private readonly IBackgroundState _backgroundState;
        private readonly ILocalLocationService _localLocationTracker;
        private readonly Clock _clock;
        private readonly PermissionChecker _permissionChecker;

        public IObservable<Location> SignificantChangesLocations { get; }
        public IObservable<Location> ForegroundGpsLocations { get; }

        /// <summary>
        /// Nothing is tracked at construction; each tracker starts only when something subscribes,
        /// because the start calls sit inside Observable.Create.
        /// </summary>
        public LocationTracker(
            PermissionChecker permissionChecker,
            ILocalLocationService localLocationTracker,
            IBackgroundState backgroundState,
            Clock clock)
        {
            _localLocationTracker = localLocationTracker;
            _clock = clock;
            _permissionChecker = permissionChecker;
            _backgroundState = backgroundState;

            // DistinctUntilChanged plus Switch means a repeated permission value restarts nothing,
            // while a real change disposes the current tracker before the next inner stream takes
            // over.
            SignificantChangesLocations = _permissionChecker
                .IsLocationPermissionGranted()
                .DistinctUntilChanged()
                .Select(isLocationPermissionGranted =>
                {
                    if (isLocationPermissionGranted)
                    {
                        return Observable.Create<Location>(
                                async observer =>
                                {
                                    Logger.D("TRACKER", "Starting SignificantChanges tracker");

                                    // The cached location, when there is one, goes out before any
                                    // live update so a new subscriber gets a value at once.
                                    var location = await _localLocationTracker.GetLastKnownLocation();
                                    if (location != null)
                                    {
                                        observer.OnNext(location.Value);
                                    }

                                    var significantChangesTracker = _localLocationTracker.StartSignificantChangeTracker(observer.OnNext);

                                    // The interval is cast from double to long, which drops the
                                    // fraction, so 2.9 becomes 2.
                                    var intervalSubscription = updateInterval?.Do(interval => Logger.D("TRACKER", $"Significant Change SetInterval({interval})"))?.Subscribe(interval => significantChangesTracker.SetInterval((long)interval));
                                    var distanceFilterSubscription = distanceFilter?.Do(filter => Logger.D("TRACKER", $"Significant Change SetDistanceFilter({filter})"))?.Subscribe(v => significantChangesTracker.SetDistanceFilter(v));
                                    var locationModeSubscription = locationMode?.Do(mode => Logger.D("TRACKER", $"Significant Change SetLocationMode({mode})"))?.Subscribe(significantChangesTracker.SetLocationMode);

                                    /* Clean up on unsubscription */
                                    return Disposable.Create(() =>
                                    {
                                        // Settings subscriptions are disposed before StopTracking
                                        // so no setter runs against a tracker that has already
                                        // stopped.
                                        intervalSubscription?.Dispose();
                                        distanceFilterSubscription?.Dispose();
                                        locationModeSubscription?.Dispose();

                                        significantChangesTracker.StopTracking();

                                        Logger.D("TRACKER", "Stopping SignificantChanges tracker");
                                    });
                                })
                            .Replay(1)
                            .RefCount();
                    }
                    else
                    {
                        Logger.D("TRACKER", "Disabled SignificantChanges tracker");

                        // Never, not Empty, so Switch neither completes nor emits until permission
                        // is granted again.
                        return Observable.Never<Location>();
                    }
                })
                .Switch();

            // Going to the background switches to Empty, which disposes the GPS subscription and
            // stops that tracker. Replay(1) still hands the last foreground location to late
            // subscribers while the stream stays connected.
            ForegroundGpsLocations = _backgroundState
                .IsForegroundEvents()
                .Select(isUIRunning => isUIRunning
                    ? GpsLocations() 
                    : Observable.Empty<Location>())
                .Switch()
                .Replay(1)
                .RefCount();
        }

        /// <summary>
        /// Works like the significant-change stream but starts the GPS tracker and has no
        /// location-mode setting; null parameters leave the tracker's settings alone. SubscribeOn
        /// makes the subscription, and so the tracker start, run on the main thread scheduler.
        /// </summary>
        public IObservable<Location> GpsLocations(
            IObservable<double> updateInterval = null,
            IObservable<double> distanceFilter = null) =>
                _permissionChecker
                    .IsLocationPermissionGranted()
                    .DistinctUntilChanged()
                    .Select(isLocationPermissionGranted =>
                    {
                        if (isLocationPermissionGranted)
                        {
                            return Observable.Create<Location>(
                                async observer =>
                                {
                                    Logger.D("TRACKER", "Starting GPS tracker");

                                    var lastKnownLocation = await _localLocationTracker.GetLastKnownLocation();
                                    if (lastKnownLocation != null)
                                    {
                                        observer.OnNext(lastKnownLocation.Value);
                                    }
                                    
                                    var tracker = _localLocationTracker.StartGpsTracker(
                                        (location) => {
                                            observer.OnNext(location);
                                        }
                                    );

                                    var intervalSubscription = updateInterval?
                                        .Do(interval => Logger.D("TRACKER", $"SetInterval({interval})"))?
                                        .Subscribe(interval => tracker.SetInterval((long)interval));

                                    var distanceFilterSubscription = distanceFilter?
                                        .Do(filter => Logger.D("TRACKER", $"SetDistanceFilter({filter})"))?
                                        .Subscribe(tracker.SetDistanceFilter);

                                    return Disposable.Create(() => {
                                        intervalSubscription?.Dispose();
                                        distanceFilterSubscription?.Dispose();
                                        tracker.StopTracking();

                                        Logger.D("TRACKER", "Stopping GPS tracker");
                                    });
                                }
                            );                            
                        }
                        else
                        {
                            Logger.D("TRACKER", "Disabled GPS tracker");

                            return Observable.Never<Location>();
                        }
                    })
                    .Switch()
                    .SubscribeOn(RxApp.MainThreadScheduler);

        /// <summary>
        /// Returns null without tracking when permission is missing after both checks.
        /// </summary>
        public async Task<Location?> GetSingleLocation(TimeSpan timeout, double requestedAccuracy = 10)
        {
            // The permission flag is read only after both checks have finished.
            await _permissionChecker.CheckLocationWhenInUsePermission();
            await _permissionChecker.CheckLocationAlwaysPermission();
            if (!_permissionChecker.isLocationPermissionGranted)
            {
                return null;
            }

            var gpsLocations = GpsLocations();
            // Readings from both trackers compete, and only accuracy decides which one wins.
            var locations = gpsLocations.Merge(SignificantChangesLocations);

            Location? bestLocation = null;

            // Never().Timeout(timeout) raises a TimeoutException after the timeout, so the wait
            // has an upper bound even if no tracker ever reports. Completing the inner observer
            // ends the merged subscription, and with it both trackers.
            await Observable.Create<Unit>(observer =>
                    {
                        return locations
                                .Merge(Observable.Never<Location>().Timeout(timeout))
                                .Subscribe(
                                    (location) =>
                                    {
                                        // A lower accuracy value counts as better. With
                                        // requestedAccuracy 10, readings of 35, 20, 25 and 8 keep
                                        // 35, then 20, skip 25, and stop at 8 because 8 is below
                                        // 10.
                                        if (!bestLocation.HasValue || location.Accuracy < bestLocation.Value.Accuracy)
                                        {
                                            bestLocation = location;
                                            
                                            if (location.Accuracy < requestedAccuracy)
                                            {
                                                observer.OnNext(Unit.Default);
                                                observer.OnCompleted();
                                            }
                                        }
                                    },
                                    (error) => {
                                        // Every error, the timeout included, ends the wait
                                        // normally, so bestLocation holds whatever arrived before
                                        // it.
                                        observer.OnNext(Unit.Default);
                                        observer.OnCompleted();
                                    }
                                );

                    })
                    .GetAwaiter();

            // If no reading came before the timeout, the cached location is returned as is, with
            // its own timestamp.
            if (!bestLocation.HasValue)
            {
                var location = await GetLastKnownLocation();
                if (location.HasValue)
                {
                    return location;
                }
                else
                {
                    return null;
                }
            }

            // The best reading keeps its coordinates, accuracy and Drateza, but its timestamp is
            // replaced with the current clock time.
            return new Location
            {
                Coordinates = bestLocation.Value.Coordinates,
                Accuracy = bestLocation.Value.Accuracy,
                Timestamp = _clock.UtcNow,
                Drateza = bestLocation.Value.Drateza
            };
        }

        /// <summary>
        /// Runs the same permission checks as GetSingleLocation, so the service is never queried
        /// without permission; the result can still be null when nothing is cached.
        /// </summary>
        public async Task<Location?> GetLastKnownLocation()
        {
            await _permissionChecker.CheckLocationWhenInUsePermission();
            await _permissionChecker.CheckLocationAlwaysPermission();
            if (!_permissionChecker.isLocationPermissionGranted)
            {
                return null;
            }

            return await _localLocationTracker.GetLastKnownLocation();
        }   

        /// <summary>
        /// This method and the region methods below pass their arguments and results through to the
        /// local location service unchanged.
        /// </summary>
        public IObservable<Unit> GetLocationUpdatesPaused()
        {
            return _localLocationTracker.GetLocationUpdatesPaused();
        }

        public IObservable<VisitType> GetVisitTypeEvents()
        {
            return _localLocationTracker.GetVisitTypeEvents();
        }

        public IObservable<Unit> GetRegionLeftEvents()
        {
            return _localLocationTracker.GetRegionLeftEvents();
        }

        public void MonitorRegion(LatLng coordinate, double radius)
        {
            _localLocationTracker.MonitorRegion(coordinate, radius);
        }

        public void StopMonitoringRegions()
        {
            _localLocationTracker.StopMonitoringRegions();
        }
    }
}
