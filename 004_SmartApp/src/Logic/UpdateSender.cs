/*
 * Turns location and motion signals into location updates sent to the server, choosing how closely
 * to track GPS from the sign-in, alarm, responder, foreground and link-guard frequency state. The
 * constructor wires every pipeline once. Location settings from the settings stream tune the
 * shared detector settings and the tracker's distance filter and mode. Significant location
 * changes are tagged with recent motion activity, and a combined state stream switches between
 * three tracking strategies. Each location that reaches the end of the chosen strategy goes to
 * SendLocationUpdate, which posts it with battery level and beacon info, buffers it when the API
 * call fails, and publishes the lost-update count and the returned hash; a periodic background
 * task also sends the last known location while signed in.
 */
using System;
using System.Diagnostics;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using SmartApp.Common;
using SmartApp.Model;
using SmartApp.Model.Enum;
using SmartApp.State;
using SmartApp.Utility;
using TrackingTest.Shared;
using TrackingTest.Shared.Events;
using Xamarin.Essentials;
using Newtonsoft.Json.Linq;
using Microsoft.AppCenter.Crashes;
using System.Collections.Generic;
using static SmartApp.Common.FenveRaConsts;
using Location = SmartApp.Model.Location;
using System.Linq;
using ReactiveUI;

namespace SmartApp.Logic
{
    public class UpdateSender
    {
        /// <summary>
        /// Buffered, unsent update count at which UpdatesLostStatus reports true.
        /// </summary>
        private const int _maxUpdatesLost = 7;

        /// <summary>
        /// Emits only when the threshold test flips: counts 5, 7, 9, 3 yield false, true, false,
        /// because 9 still satisfies lost &gt;= 7 and DistinctUntilChanged suppresses it. The first
        /// value comes from the persisted count seeded into the BehaviorSubject.
        /// </summary>
        public IObservable<bool> UpdatesLostStatus => _updatesLost.Select(lost => lost >= _maxUpdatesLost).DistinctUntilChanged();

        private API           _api { get; }
        /// <summary>
        /// Set when the distance filter drops to zero after a quiet period; the inactivity filter
        /// clears it on the next fix, which then only counts as activity if its computed filter
        /// exceeds DefaultDistance.
        /// </summary>
        private bool          _distanceFilterReset;
        /// <summary>
        /// Working copy of the detector settings, seeded with defaults and overwritten field by
        /// field when location settings arrive; it is read both when a strategy is built and inside
        /// per-location callbacks.
        /// </summary>
        private LocationDetectorSettings _locationDetectorSettings = new LocationDetectorSettings
        {
            UpdateInterval         = 60,
            DefaultDistance        = 100,
            GPSInactivityTimeOut   = 600,
            RegionRadius           = 200,
            StartupDistance        = 100,
            UpdateTimeoutPercentage = 20
        };
        /// <summary>
        /// Drives the tracker's distanceFilter; starts at 100 and is re-pushed with StartupDistance
        /// on every settings update, with repeats dropped by DistinctUntilChanged before the
        /// tracker sees them.
        /// </summary>
        private BehaviorSubject<double> _startupDistance = new BehaviorSubject<double>(100);
        /// <summary>
        /// Location accuracy mode for the tracker, switched between balanced and high power by the
        /// link-guard frequency.
        /// </summary>
        private BehaviorSubject<ELocationMode> _locationMode = new BehaviorSubject<ELocationMode>(ELocationMode.BalancedPower);
        /// <summary>
        /// Latest hash string from a successful update; holds an empty string until the first
        /// success.
        /// </summary>
        public BehaviorSubject<string>                hashResponse    = new BehaviorSubject<string>(string.Empty);
        /// <summary>
        /// Label written into each logged LocationEvent; set together with the location mode.
        /// </summary>
        private string _linkguardDescription = string.Empty;

        /// <summary>
        /// Command to turn continuous GPS on or off, with a readable reason that is only logged.
        /// </summary>
        private struct GpsTrigger
        {
            public bool   Enabled { get; set; }
            public string Reason  { get; set; }
        }

        private readonly MessageBuffer           _messageBuffer;
        private readonly LocationManagerSettings _locationManagerSettings;
        private readonly Drateza                   _drateza;
        private readonly Settings                _settings;
        private readonly LocationTracker _locationTracker;
        /// <summary>
        /// Number of link-guard messages in the buffer, mirrored into Settings.UpdatesLost after
        /// each send so the count persists.
        /// </summary>
        private readonly BehaviorSubject<int> _updatesLost;

        public UpdateSender(MotionTracker              motionTracker,
                            LocationTracker            locationTracker,
                            API                        api,
                            UserSession                userSession,
                            Settings                   settings,
                            UserSettings               userSettings,
                            UserAlarm                  userAlarm,
                            IncomingAlarms             incomingAlarms,
                            Drateza                      drateza,
                            MessageBuffer              messageBuffer,
                            LocationManagerSettings    locationManagerSettings,
                            PermissionChecker          permissionChecker,
                            IBackgroundState           backgroundState,
                            IBackgroundAppRefresh      backgroundAppRefresh)
        {
            _api = api;
            _messageBuffer = messageBuffer;
            _locationManagerSettings = locationManagerSettings;
            _drateza = drateza;
            _locationTracker = locationTracker;
            _settings        = settings;

            // Seeded from the persisted count, so UpdatesLostStatus reflects failures from earlier
            // runs.
            _updatesLost     = new BehaviorSubject<int>(settings.UpdatesLost);
            
            // May be null; each use of the motion service checks for that, and significant
            // locations then carry no activity.
            var motionActivityService = motionTracker.Start();

            motionActivityService?.CheckAuthorizationAsync();

            // The tracker receives streams rather than values, so later settings changes reach it
            // without further calls.
            _locationTracker.distanceFilter = _startupDistance.DistinctUntilChanged();
            _locationTracker.locationMode   = _locationMode.DistinctUntilChanged();

            // Runs on each location settings emission; the frequency is read from Settings at that
            // moment, not from the UserSettings stream used further down.
            _locationManagerSettings.LocationSettings.Subscribe(l =>
            {
                if (settings.LinkGuardFrequency == ELinkGuardFrequency.EnergySaver)
                {
                    _linkguardDescription = "Energy Saver";
                    _locationMode.OnNext(ELocationMode.BalancedPower);
                }
                else
                {
                    _linkguardDescription = "Professional";
                    _locationMode.OnNext(ELocationMode.HighPower);
                }
                

                _locationDetectorSettings.UpdateInterval = l.UpdateInterval;
                _locationDetectorSettings.DefaultDistance = l.DefaultDistance;
                _locationDetectorSettings.GPSInactivityTimeOut = l.GPSInactivityTimeOut;
                _locationDetectorSettings.RegionRadius = l.RegionRadius;

                // StartupDistance and UpdateTimeoutPercentage are replaced only when at least one
                // is non-zero; when both are 0 the previous values, initially 100 and 20, stay. If
                // only one is non-zero, both are still copied, so the other becomes 0.
                if (l.StartupDistance != 0 || l.UpdateTimeoutPercentage != 0)
                {
                    _locationDetectorSettings.StartupDistance = l.StartupDistance;
                    _locationDetectorSettings.UpdateTimeoutPercentage = l.UpdateTimeoutPercentage;
                }

                _startupDistance.OnNext(_locationDetectorSettings.StartupDistance);
            });
            
            // Re-checks both location permissions on every combined state change where the user is
            // signed in and is in the foreground, in an alarm, or an active responder; the results
            // are only logged.
            userSession.IsSignedInEvents()
                    .CombineLatest(userAlarm.IsInAnyAlarm(),
                                   incomingAlarms.IsActiveResponder(),
                                   backgroundState.IsForegroundEvents(),
                                    async (signedIn, isInAlarm, isActiveResponder, isForeground) =>
                                    {
                                        if(signedIn && (isForeground || isInAlarm || isActiveResponder))
                                        {
                                            // if you are not signed in, you don't want to start collecting GPS locations
                                            var whenInUsePermissionStatus = await permissionChecker.CheckLocationWhenInUsePermission();
                                            var permissionStatus          = await permissionChecker.CheckLocationAlwaysPermission();
                                            Logger.D("UPDATESENDER", $"Permissions updated. WhenInUse: {whenInUsePermissionStatus}, Always: {permissionStatus}");
                                        }
                                      })
                                    .Subscribe();
                
            // Significant-change locations flow only while signed in; Switch drops the tracker
            // stream on sign-out or a frequency change and subscribes again. Publish shares one
            // upstream subscription among the subscribers below.
            var significantLocations = userSession.IsSignedInEvents()
                                                  .CombineLatest(
                                                      userSettings.LinkGuardFrequency.DistinctUntilChanged(), 
                                                      (signedIn, linkguardFrequency) => signedIn 
                                                        ? _locationTracker.SignificantChangesLocations 
                                                        : Observable.Never<Location>())
                                                  .Switch()
                                                  .Publish();
            
            // Connected at once, so significant changes are consumed even before the main pipeline
            // subscribes to the motion subject.
            significantLocations.Connect();
            Subject<SignificantActivity> significantLocationsWithMotion = null;
            significantLocationsWithMotion = new Subject<SignificantActivity>();

            // Only the first significant location sets up region monitoring, using RegionRadius as
            // it stands at that moment.
            significantLocations.Take(1).Subscribe(l => _locationTracker.MonitorRegion(l.Coordinates, _locationDetectorSettings.RegionRadius));

            // For each significant location, activities from the last ten minutes are queried and
            // the last one is forwarded, or null when there is no service or no activity. Null
            // passes the non-stationary filter below, so it still enables GPS.
            significantLocations.Subscribe(async location =>
            {
                List<SignificantActivity> data = null;
                if (motionActivityService != null)
                    data = await motionActivityService?.QueryAsync(DateTime.Now - TimeSpan.FromMinutes(10), DateTime.Now);

                var lastActivity = data?.LastOrDefault();

                significantLocationsWithMotion.OnNext(lastActivity);
            });

            // Main pipeline: any change in sign-in, alarm, responder, frequency or foreground
            // state builds a new location stream, and Switch disposes the previous one. Results
            // move to the task pool before being sent.
            userSession.IsSignedInEvents()
                       .CombineLatest(userAlarm.IsInAnyAlarm(),
                                      incomingAlarms.IsActiveResponder(),
                                      userSettings.LinkGuardFrequency.DistinctUntilChanged(),
                                      backgroundState.IsForegroundEvents(),
                           (signedIn, isInAlarm, isActiveResponder, linkguardFrequency, isUIRunning) =>
                               {
                                   // Signed out: background refresh stops and no locations are
                                   // produced.
                                   if (!signedIn)
                                   {
                                       backgroundAppRefresh.StopPeriodicBackgroundWork(null);
                                        return Observable.Never<Location>();
                                   }
                                    
                                    //Use the background task scheduler if signed in
                                    backgroundAppRefresh.StartPeriodicBackgroundWork(BackgroundAppRefreshRepeatInterval, BackgroundAppRefreshFlexInterval, null, async () =>
                                    {
                                      // Scheduled work sends the last known location through the
                                      // parameterless overload; StartPeriodicBackgroundWork is
                                      // called again on every state change while signed in.
                                      await SendLocationUpdate();
                                    });

                                    // Alarm or responder: GPS is sampled every 10 seconds and
                                    // combined with beacon changes limited to one per 5 seconds,
                                    // so the latest location is sent whenever either side emits.
                                    // CombineLatest emits only once both sides have produced a
                                    // value.
                                    if (isInAlarm || isActiveResponder)
                                    {
                                        return _locationTracker.GpsLocations()
                                                               .SampleLatest(TimeSpan.FromSeconds(10))
                                                               .CombineLatest(
                                                                   _drateza.BeaconInfo
                                                                       .Where(b => b.HasValue)
                                                                       .ThrottleLeading(TimeSpan.FromSeconds(5))
                                                                       .Select(b => Unit.Default)
                                                                       .StartWithIfEmpty(Unit.Default),
                                                                   (location, beacon) => location
                                                               );
                                    }
                                    else if (isUIRunning)
                                    {
                                        // Foreground: samples GPS every UpdateInterval seconds,
                                        // capped at 60; an interval of 30 gives 30 s, 120 gives 60
                                        // s.
                                        return _locationTracker.GpsLocations()
                                                               .SampleLatest(
                                                                   TimeSpan.FromSeconds(
                                                                       _locationDetectorSettings.UpdateInterval >= 60
                                                                           ? 60
                                                                           : _locationDetectorSettings.UpdateInterval));
                                    }
                                    // Background: GPS runs only between enable and disable
                                    // triggers. This factor scales the quiet period after which
                                    // the distance filter resets to UpdateInterval times (100 +
                                    // UpdateTimeoutPercentage) / 100, with the division done in
                                    // the setting's numeric type.
                                    var differenceToTimeUpdate = (_locationDetectorSettings.UpdateTimeoutPercentage + 100) / 100;
                                    // Holds the latest speed-based filter; the inactivity filter
                                    // below also reads its current value.
                                    var distanceFilterSubject = new BehaviorSubject<double>(_locationDetectorSettings.DefaultDistance);
                                    // The tracker's filter is the subject's values plus a 0
                                    // whenever no new value has arrived for the throttle window,
                                    // that is, no fix for that long, so the next fix is accepted
                                    // regardless of distance.
                                    var distanceFilter = distanceFilterSubject.Merge(
                                                                distanceFilterSubject
                                                                    .Throttle(TimeSpan.FromSeconds(differenceToTimeUpdate * _locationDetectorSettings.UpdateInterval))
                                                                    .Select(_ =>
                                                                    {
                                                                        var debug = new DebugEvent { Message = "Distancefilter reset" };
                                                                        TrackingLogger.Log(debug);
                                                                        _distanceFilterReset = true;
                                                                        return (double)0;
                                                                    })
                                                                ).StartWith(_locationDetectorSettings.DefaultDistance);
                                    // GPS is disabled when no qualifying fix arrives for
                                    // GPSInactivityTimeOut seconds, 600 by default.
                                    var gpsTimeout = TimeSpan.FromSeconds(_locationDetectorSettings.GPSInactivityTimeOut);

                                    // Published so the trigger filter and the returned stream
                                    // share one GPS subscription, which starts only when an enable
                                    // trigger calls Connect.
                                    var gpsTracker = _locationTracker.GpsLocations(null, distanceFilter)
                                                     .Do(location =>
                                                     {
                                                         var speed = location.Speed;
                                                         if (speed < 0)
                                                             speed = 0;

                                                         // Distance covered in one interval, floored at
                                                         // DefaultDistance: 5 m/s with interval 60 gives 300
                                                         // m; 1 m/s gives 60, raised to 100.
                                                         var distanceFilterValue = speed * _locationDetectorSettings.UpdateInterval;
                                                         if (distanceFilterValue < _locationDetectorSettings.DefaultDistance)
                                                             distanceFilterValue = _locationDetectorSettings.DefaultDistance;

                                                         TrackingLogger.Log(new LocationEvent
                                                         {
                                                             Coordinate = new TrackingTest.Shared.LatLng { Latitude = location.Coordinates.Latitude, Longitude = location.Coordinates.Longitude },
                                                             HorizontalAccuracy = location.Accuracy ?? -1,
                                                             Speed = location.Speed,
                                                             LocationTimestamp = location.Timestamp,
                                                             DistanceFilter = distanceFilterValue,
                                                             Message = _linkguardDescription
                                                         });
                                                         // Feeding the value back both adapts the tracker's
                                                         // filter and restarts the reset window.
                                                         distanceFilterSubject.OnNext(distanceFilterValue);
                                                     })
                                                     .OnSubscribe(() => Logger.D("UPDATESENDER", "GPS Tracking started"))
                                                     .OnDispose(() => Logger.D("UPDATESENDER", "GPS Tracking stopped"))
                                                     .Publish();
                                    // Holds the current GPS connection so a disable trigger or
                                    // disposal of the pipeline can end it.
                                    IDisposable gpsTrackerDisposable = null;
                                    // Non-stationary significant changes, visit departures and
                                    // region exits enable GPS; the inactivity timeout and paused
                                    // location updates disable it.
                                    return  significantLocationsWithMotion
                                                     .Where(m => m?.ActivityType != ActivityType.Stationary)
                                                     .Select(m => new GpsTrigger { Enabled = true, Reason = $"Significant change trigger. ({m?.StartDate:HH:mm:ss}-{m?.EndDate:HH:mm:ss}: {m?.ActivityType})"})
                                                     .Merge(
                                                            gpsTracker.Where(l =>
                                                                      {
                                                                          // Decides which fixes count as activity for the
                                                                          // timeout: a fix at the default filter counts unless
                                                                          // a reset is pending; otherwise the pending reset is
                                                                          // cleared and the fix counts only if speed raised
                                                                          // the filter above the default.
                                                                          if (distanceFilterSubject.Value == _locationDetectorSettings.DefaultDistance && !_distanceFilterReset)
                                                                              return true;

                                                                          _distanceFilterReset = false;
                                                                          return distanceFilterSubject.Value > _locationDetectorSettings.DefaultDistance;
                                                                      })
                                                                      .Throttle(gpsTimeout)
                                                                      .Select(_ => new GpsTrigger {Enabled = false, Reason = $"Location timeout event (No location update during {gpsTimeout.TotalSeconds} seconds)"}),
                                                            _locationTracker.GetLocationUpdatesPaused()
                                                                            .Select(u => new GpsTrigger{ Enabled = false, Reason = $"LocationUpdatesPaused event" }),
                                                            _locationTracker.GetVisitTypeEvents()
                                                                            .Where(visit => visit == VisitType.Departure)
                                                                            .Select(visit => new GpsTrigger { Enabled = true, Reason = $"Visits departure event" }),
                                                            _locationTracker.GetRegionLeftEvents()
                                                                            .Select(u => new GpsTrigger { Enabled = true, Reason = $"Region Exit event" })
                                                            )
                                                    .DistinctUntilChanged(t => t.Enabled)
                                                     .SelectMany(async gps =>
                                                     {
                                                         // DistinctUntilChanged on Enabled passes only state
                                                         // changes, so an enable never follows another enable
                                                         // and the GPS stream is not connected twice in a
                                                         // row.
                                                         var debugMessage = $"Tracking GPS {(gps.Enabled ? "Enabled" : "Disabled")} (Reason: {gps.Reason})";
                                                         Logger.D("UPDATESENDER", debugMessage);

                                                         // Fetched for every trigger; when absent, the logged
                                                         // coordinates fall back to 0.
                                                         var location = await _locationTracker.GetLastKnownLocation();

                                                         TrackingLogger.Log(new DebugEvent{ Message = debugMessage, LocationTimestamp = location?.Timestamp, Coordinate = new TrackingTest.Shared.LatLng{ Latitude = location?.Coordinates.Latitude  ?? 0, Longitude = location?.Coordinates.Longitude  ?? 0 } });

                                                         if (gps.Enabled)
                                                         {
                                                             // Enable: connect the shared GPS stream, stop region
                                                             // monitoring, and forward fixes at most one per 5
                                                             // seconds, the first one immediately.
                                                             gpsTrackerDisposable = gpsTracker.Connect();
                                                             _locationTracker.StopMonitoringRegions();

                                                             return gpsTracker.ThrottleLeading(TimeSpan.FromSeconds(5));
                                                         }
                                                         else
                                                         {
                                                             // Disable: monitor a region around the last known
                                                             // location, if any, so leaving it re-enables GPS,
                                                             // then close the GPS connection.
                                                             if (location.HasValue)
                                                             {
                                                                _locationTracker.MonitorRegion(location.Value.Coordinates, _locationDetectorSettings.RegionRadius);
                                                             }

                                                             gpsTrackerDisposable?.Dispose();
                                                             return Observable.Never<Location>();
                                                         }
                                                     })
                                                     .Switch()
                                                     .OnDispose(() =>
                                                     {
                                                         // Ends GPS tracking when Switch replaces this
                                                         // strategy after a state change.
                                                         gpsTrackerDisposable?.Dispose();
                                                     });
                               })
                       .Switch()
                       .ObserveOn(RxApp.TaskpoolScheduler)
                       .Subscribe(async location => await SendLocationUpdate(location));
        }

        /// <summary>
        /// Sends one location. On success the buffer count and hash are republished; ApiException
        /// buffers the update and raises the count; any other exception is reported to crash
        /// tracking without buffering.
        /// </summary>
        private async Task SendLocationUpdate(Location location)
        {
            // Beacon info is taken at send time, not when the fix was recorded.
            location.Drateza = _drateza.CurrentBeaconInfo;
            var linkguard = new LinkGuard
            {
                Location      = location,
                BatteryLevel = Battery.ChargeLevel
            };

            try
            {
                JObject response = await _api.Update(linkguard);
                Logger.D("UPDATESENDER", $"Update linkguard. lat: {location.Coordinates.Latitude}, long: {location.Coordinates.Longitude}, beacon: {location.Drateza?.BeaconCode}");
                // After a success the count is read from the buffer rather than reset to 0.
                _updatesLost.OnNext(_messageBuffer.LinkGuardMessagesCount());
                _settings.UpdatesLost = _messageBuffer.LinkGuardMessagesCount();
                var hashString = response["hash"].ToObject<string>();
                hashResponse.OnNext(hashString);
            }
            catch(ApiException)
            {
                // The failed update is kept in the buffer, and the new buffer size becomes the
                // lost count that is published and persisted.
                _messageBuffer.AddLinkGuardToMessageBuffer(linkguard);
                _updatesLost.OnNext(_messageBuffer.LinkGuardMessagesCount());
                _settings.UpdatesLost = _messageBuffer.LinkGuardMessagesCount();
                Logger.D("UPDATESENDER", $"Failed to update linkguard (lost: {_updatesLost.Value})");
            }
            catch(Exception e)
            {
                Crashes.TrackError(e);
            }
        }

        /// <summary>
        /// Background refresh path: on the main thread it reads the last known location and sends
        /// it; when none exists, the default Location value is sent.
        /// </summary>
        private async Task SendLocationUpdate()
        {
            await Utility.Utility.RunOnMainThreadAsync(async () =>
            {
                var location = default(Location);
                var loc = await _locationTracker.GetLastKnownLocation();
                if (loc.HasValue)
                {
                    location = loc.Value;
                }

                Logger.D("UPDATESENDER", $"BackgroundAppRefresh");
                await SendLocationUpdate(location);
            });
        }
    }
}
