/*
 * Tracks which indoor beacon, floor and room a signed-in user is nearest to, by driving a local
 * beacon SDK wrapper from reactive state streams. The constructor restores a stored login and
 * wires two subscriptions: one requests SDK initialization when scanning is wanted, the other
 * starts or cancels a scan once initialization has succeeded. Initializations are chained as
 * continuations on dratezaInitializationTask, so resets and re-inits run one after another, and
 * ScanForBeacons awaits the latest. Each ranging callback buffers recent scans, then a background
 * task picks the most probable floor and the nearest repeatedly seen beacon there and publishes a
 * BeaconInfo. Stopping a scan waits for those tasks before clearing the map, buffered scans and
 * published info.
 */
using Acr.UserDialogs;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using SmartApp.Common;
using SmartApp.Model;
using SmartApp.Utility;
using Newtonsoft.Json;
using Xamarin.Essentials;
using SmartApp.Resources;

namespace SmartApp.State
{
    public class Drateza
    {
        readonly ILocalDrateza _localDrateza;
        readonly Common.Settings _settings;
        /// <summary>
        /// Last applied login: UpdateDratezaLogin compares against it to skip redundant
        /// re-initialization, and the first constructor subscription passes it to
        /// InitializeDrateza.
        /// </summary>
        readonly BehaviorSubject<DratezaLogin?> currentDratezaLogin = new BehaviorSubject<DratezaLogin?>(null);
        readonly BehaviorSubject<bool> isInitialized = new BehaviorSubject<bool>(false);
        readonly BehaviorSubject<bool> isContinuousScanning = new BehaviorSubject<bool>(false);
        /// <summary>
        /// Map currently added to the scanner, or null while no scan runs; the ranging task reads
        /// it to resolve the room around a beacon.
        /// </summary>
        public readonly BehaviorSubject<IDratezaMap> _scanningMap = new BehaviorSubject<IDratezaMap>((IDratezaMap)null);
        readonly BehaviorSubject<BeaconInfo?> _currentBeaconInfo = new BehaviorSubject<BeaconInfo?>(null);
        readonly LocationTracker _locationTracker;
		/// <summary>
		/// Rolling window of at most ten filtered scans, filled by OnBeaconsRanged and drained when
		/// a scan stops.
		/// </summary>
		readonly ConcurrentQueue<IList<IDratezaRangedBeacon>> _scans = new ConcurrentQueue<IList<IDratezaRangedBeacon>>();
		/// <summary>
		/// Background evaluation tasks, keyed by a fresh Guid, so stopping a scan can wait for them
		/// to finish.
		/// </summary>
		readonly ConcurrentDictionary<Guid,Task> _tasklist = new ConcurrentDictionary<Guid,Task>();
		CancellationTokenSource scannerCts = null;
        /// <summary>
        /// Cancelled by the next ScanForBeacons call so a previous scan's wait for pending tasks
        /// ends at once instead of holding up the new scan.
        /// </summary>
        CancellationTokenSource scannerFinishCts = null;
        /// <summary>
        /// Starts as a completed false result, so any await before the first initialization reads
        /// as not initialized.
        /// </summary>
        Task<bool> dratezaInitializationTask = Task.FromResult(false);
        /// <summary>
        /// Readings at this distance or farther contribute nothing to a floor's distance score.
        /// </summary>
        const int MAX_DISTANCE = 20;

        public bool CurrentIsInitialized { get { return isInitialized.Value; } }
        public IObservable<bool> IsInitialized { get { return isInitialized.DistinctUntilChanged(); } }
        public IObservable<BeaconInfo?> BeaconInfo { get { return _currentBeaconInfo.DistinctUntilChanged(); } }
        public BeaconInfo? CurrentBeaconInfo { get { return _currentBeaconInfo.Value; } }
        public IObservable<string> ScanningMapId { get { return _scanningMap.Select(map => map?.Id).DistinctUntilChanged(); } }

        public Drateza(ILocalDrateza localDrateza, Common.Settings settings, UserSession userSession, UserAlarm userAlarm, LocationTracker locationTracker, IncomingAlarms alarms)
        {
            _localDrateza = localDrateza;
            _settings = settings;
            _locationTracker = locationTracker;
            // A null stored login equals the initial null value on every compared field, so
            // UpdateDratezaLogin returns without initializing.
            var storedLogin = JsonConvert.DeserializeObject<DratezaLogin?>(settings.DratezaLogin);
            UpdateDratezaLogin(storedLogin);

            // Initialization is requested only on a transition to signed in with an alarm,
            // active-responder duty or continuous scanning; continuous scanning is itself switched
            // on only by a successful initialization.
            userSession.IsSignedInEvents().CombineLatest(isContinuousScanning, userAlarm.IsInAnyAlarm(), alarms.IsActiveResponder(), (isSignedIn, continuousScanning, isInAlarm, isActiveResponder) => isSignedIn && (isInAlarm || isActiveResponder || continuousScanning)).DistinctUntilChanged().Subscribe(async initDrateza =>
            {
                 // Awaiting the chain avoids re-initializing after a successful run; only a false
                 // latest result triggers another attempt with the current login.
                 if (initDrateza && await dratezaInitializationTask == false)
                {
                    this.InitializeDrateza(currentDratezaLogin.Value);
                }
            });
            // Same condition as above plus a successful initialization, so the scanner starts only
            // once the SDK is ready and stops as soon as any input drops.
            userSession.IsSignedInEvents().CombineLatest(userAlarm.IsInAnyAlarm(), isContinuousScanning, alarms.IsActiveResponder(), this.isInitialized.DistinctUntilChanged(), (isSignedIn, isInAlarm, continuousScanning, isActiveResponder, isInitialized) => isSignedIn && isInitialized && (isInAlarm || isActiveResponder || continuousScanning)).DistinctUntilChanged().Subscribe(scannerShouldBeRunning =>
            {
                if (scannerShouldBeRunning)
                {
                    var cts = new CancellationTokenSource();
                    // Kept in a field so the stop branch below can cancel this particular run.
                    scannerCts = cts;
                    Task.Run(async () =>
                    {
                        // The location is only needed when more than one map is configured.
                        var location = await _locationTracker.GetLastKnownLocation();
                        try
                        {
                            Logger.D("DRATEZA", "Start scanning for beacons");
                            // Cancellation via cts is the normal stop path and is swallowed; a
                            // DratezaException is logged and shown to the user.
                            await ScanForBeacons(location?.Coordinates, cts.Token);
                        }
                        catch (OperationCanceledException)
                        {
                        }
                        catch (DratezaException e)
                        {
                            Logger.E("DRATEZA", "Could not start scanning for beacons", e);
                            Utility.Utility.ShowError(e.Message);
                        }
                        finally
                        {
                            Logger.D("DRATEZA", "Stop scanning for beacons");
                        }
                    }).FailFastOnException();
                }
                else
                {
                    // Cancelling ends the infinite delay inside ScanForBeacons, which then runs
                    // its cleanup.
                    scannerCts?.Cancel();
                    scannerCts = null;
                }
            });
        }


        public async Task ScanForBeacons(LatLng? location, CancellationToken cancellationToken)
        {
            // Releases a previous scan that may still be waiting for its pending tasks.
            scannerFinishCts?.Cancel();
            scannerFinishCts = new CancellationTokenSource();

            // Awaits the latest initialization in the chain; a false result aborts the scan.
            if (!await dratezaInitializationTask)
            {
                throw new DratezaException("Cannot scan for beacons, Drateza not initialized");
            }
            cancellationToken.ThrowIfCancellationRequested();

            IDratezaMap scanningMap = null;
            var maps = _localDrateza.GetMaps();
            if (maps.Count == 0)
            {
                throw new DratezaException("Cannot scan for beacons, no maps configured");
            }
            // With one map it is used directly; with several, the map nearest the GPS location by
            // DistanceTo wins, and without a location no map can be chosen.
            if (maps.Count == 1)
            {
                scanningMap = maps.First();
            }
            else if (location != null)
            {
                scanningMap = maps.MinBy(m => m.DistanceTo(location.Value));
            }
            else
            {
                throw new DratezaException("No GPS location to determine Drateza map");
            }

            // The whole scanner lifecycle, including cleanup, runs inside this single main-thread
            // delegate and stays suspended on the delay until cancellation.
            await Utility.Utility.RunOnMainThreadAsync(async () =>
            {
                var scanner = _localDrateza.GetBeaconScanner();
                if (!await scanner.AddMap(scanningMap))
                {
                    throw new DratezaException("Failed to add map " + scanningMap.Id + " to scanner");
                }
                // Published before Start so ranging callbacks already see a map.
                _scanningMap.OnNext(scanningMap);
                scanner.RangeBeacons += OnBeaconsRanged;
                // should run on main thread
                scanner.Start();
                try
                {
                    // Only cancellation ends this wait; the resulting OperationCanceledException
                    // passes through the finally block to the caller.
                    await Task.Delay(Timeout.InfiniteTimeSpan, cancellationToken);
                }
                finally
                {
                    scanner.Stop();
                    scanner.RangeBeacons -= OnBeaconsRanged;
                    // Awaiting all tasks; if the app is closed before we finish, it would cause issues
                    try
                    {
                        // WhenAny yields whichever finishes first and the outer await rethrows its
                        // outcome: a cancelled finish token raises OperationCanceledException,
                        // which is ignored, while a faulted task clears the list.
                        await await Task.WhenAny(Task.WhenAll(_tasklist.Values), Task.Delay(Timeout.InfiniteTimeSpan, scannerFinishCts.Token));
                    } catch (OperationCanceledException) {
                    } catch (Exception) {
                        _tasklist.Clear();
                    }
                    scanner.RemoveMap(scanningMap);
                    _scanningMap.OnNext(null);
                    // Drains leftover readings so the next scan starts with an empty window.
                    while(_scans.Count > 0)
                    {
                        _scans.TryDequeue(out IList<IDratezaRangedBeacon> dummy);
                    }
                    _currentBeaconInfo.OnNext(null);
                }
            });
        }

        /// <summary>
        /// Filters and buffers each ranging result, then queues an asynchronous evaluation of the
        /// whole window and records its task for the stop path.
        /// </summary>
        void OnBeaconsRanged(object sender, IList<IDratezaRangedBeacon> beacons)
        {
            // Readings with a negative distance are dropped; the queued list is this same
            // instance, so the later sort also reorders the buffered entry.
            var filteredList = beacons.Where(rangedBeacon => rangedBeacon.Distance >= 0).ToList();
            _scans.Enqueue(filteredList);
            // Keeps only the ten most recent scans; an eleventh enqueue drops the oldest.
            while(_scans.Count > 10)
            {
              _scans.TryDequeue(out IList<IDratezaRangedBeacon> dummy);
            }

            filteredList.Sort((a,b) => 
            {
              return String.Compare(a.Beacon.BeaconCode, b.Beacon.BeaconCode);
            });
            
            Logger.D("DRATEZA", string.Format("{0} beacons ranged: [{1}]", beacons.Count, string.Join(", ", filteredList.Select(rangedBeacon => string.Format("{0}: {1}", rangedBeacon.Beacon.BeaconCode, rangedBeacon.Distance)))));

            var task = Task.Run(async () =>
            {
                // Flattens the whole window, so one beacon can appear once per scan that saw it.
                var allRangedBeacons = _scans.SelectMany(list => list).ToList();

                if (allRangedBeacons.Count == 0)
                {
                    _currentBeaconInfo.OnNext(null);
                    return;
                }
                var currentFloor = CalculateCurrentFloor(allRangedBeacons);

                Logger.D("DRATEZA", $"current floor {currentFloor}");

                // Only beacons on the chosen floor seen in more than one reading qualify, and the
                // closest such reading wins; for example, A seen once at 3 loses to B seen at 4
                // and 5.
                var nearestBeacon = allRangedBeacons.Where(rangedBeacon => rangedBeacon.Beacon.Floor == currentFloor).GroupBy(rangedBeacon => rangedBeacon.Beacon.BeaconCode)
                    .Where(rangedBeacons => rangedBeacons.Count() > 1)
                    .SelectMany(rangedBeacons => rangedBeacons)
                    .MinByOrDefault(rangedBeacon => rangedBeacon.Distance)?.Beacon;

                if (nearestBeacon == null)
                {
                    _currentBeaconInfo.OnNext(null);
                    return;
                }
                if(_scanningMap.Value == null) {
                    throw new DratezaException("_scanningMap does not have a value");
                }
                // The first Room or Hall containing the beacon's position on its floor supplies
                // the published name, id and centre coordinates; otherwise the beacon's own
                // coordinates are used.
                var entityInBeaconLocation = (await _scanningMap.Value.EntitiesInShape(nearestBeacon.Coordinates, nearestBeacon.Floor))
                    .FirstOrDefault(e => e.BaseType == "Room" || e.BaseType == "Hall");

                Logger.D("DRATEZA", "Nearest beacon: " + nearestBeacon.BeaconCode + " Entity: " + (entityInBeaconLocation?.Name ?? "none"));

                _currentBeaconInfo.OnNext(new BeaconInfo
                {
                    BeaconCode = nearestBeacon.BeaconCode,
                    Floor = nearestBeacon.Floor,
                    Coordinates = entityInBeaconLocation != null ? entityInBeaconLocation.Center : nearestBeacon.Coordinates,
                    MapId = _scanningMap.Value?.Id,
                    EntityName = entityInBeaconLocation?.Name,
                    EntityId = entityInBeaconLocation?.Id
                });
            }).FailFastOnException();

			// clean up old tasks
			foreach (var pair in _tasklist.Where(t => t.Value.IsCompleted).ToList())
			{
				_tasklist.TryRemove(pair.Key, out Task dummy);
			}
			// Completed tasks were pruned just above, so the dictionary holds only running or
			// unfinished evaluations.
			_tasklist.TryAdd(Guid.NewGuid(), task);
        }

        /// <summary>
        /// Averages two per-floor scores, nearness of the closest reading and share of readings;
        /// with equal distance scores, 3 of 4 readings on floor 1 give amount scores 0.75 versus
        /// 0.25, so floor 1 wins.
        /// </summary>
        int CalculateCurrentFloor(List<IDratezaRangedBeacon> allRangedBeacons)
        {
            var beaconsGroupedByFloor = GetBeaconsGroupedByFloor(allRangedBeacons);
            var probabilitiesByDistance = GetProbabilitiesByDistance(beaconsGroupedByFloor);
            var probabilitesByAmount = GetProbabilitiesByAmount(beaconsGroupedByFloor);

            return getMostProbableFloor(probabilitiesByDistance, probabilitesByAmount);
        }

        int getMostProbableFloor(Dictionary<int, double> probabilitiesByDistance, Dictionary<int, double> probabilitesByAmount)
        {
            // Zero is returned if there are no floors; on ties the first floor enumerated keeps
            // the lead because later ones must be strictly greater.
            int mostProbableFloor = 0;
            double probabilty = -1;
            foreach(int floor in probabilitiesByDistance.Keys.ToList())
            {
                var probabiltyByDistance = probabilitiesByDistance[floor];
                // Both dictionaries are built from the same grouping, so every key exists in each.
                var probabilityByAmount = probabilitesByAmount[floor];
                var combinedProbablity = (probabiltyByDistance + probabilityByAmount) / 2;
                if (probabilty == -1 || combinedProbablity > probabilty)
                {
                    mostProbableFloor = floor;
                    probabilty = combinedProbablity;
                }
            }
            return mostProbableFloor;
        }

        Dictionary<int, double> GetProbabilitiesByAmount(Dictionary<int, List<IDratezaRangedBeacon>> beaconsGroupedByFloor)
        {
            double amountOfBeaconsOverAllFloors = 0.0;
            Dictionary<int, double> probabilitesByAmount = new Dictionary<int, double>();
            foreach (int floor in beaconsGroupedByFloor.Keys.ToList())
            {
                var beaconsOnCurrentFloor = beaconsGroupedByFloor[floor];
                amountOfBeaconsOverAllFloors += beaconsOnCurrentFloor.Count();
            }
            foreach (int floor in beaconsGroupedByFloor.Keys.ToList())
            {
                // Each floor's share of all buffered readings, so these values sum to 1.
                double probabilityForCurrentFloor = beaconsGroupedByFloor[floor].Count() / amountOfBeaconsOverAllFloors;
                probabilitesByAmount.Add(floor, probabilityForCurrentFloor);
            }
            return probabilitesByAmount;
        }

        Dictionary<int, double> GetProbabilitiesByDistance(Dictionary<int, List<IDratezaRangedBeacon>> beaconsGroupedByFloor)
        {
            double distanceOverAllFloors = 0.0;
            Dictionary<int, double> probabilitiesByDistance = new Dictionary<int, double>();
            foreach (int floor in beaconsGroupedByFloor.Keys.ToList())
            {
                // Only the nearest reading recorded for each floor is scored.
                var currentBeacon = beaconsGroupedByFloor[floor].OrderBy(rangedBeacon => rangedBeacon.Distance).First();
                // Scored independently per floor and not normalized, so distance scores need not
                // sum to 1.
                double distanceForCurrentFloor = CalculateDistancePercentage(currentBeacon);
                distanceOverAllFloors += distanceForCurrentFloor;
                probabilitiesByDistance.Add(floor, distanceForCurrentFloor);
            }
            return probabilitiesByDistance;
        }

        double CalculateDistancePercentage(IDratezaRangedBeacon shortestDistanceBeacon)
        {
            // Farther readings would give a negative value, which is clamped to 0.
            return Math.Max((MAX_DISTANCE - shortestDistanceBeacon.Distance) / MAX_DISTANCE, 0);
        }

        /// <summary>
        /// Buckets readings by their beacon's floor, keeping every reading including repeats of the
        /// same beacon.
        /// </summary>
        Dictionary<int, List<IDratezaRangedBeacon>> GetBeaconsGroupedByFloor(List<IDratezaRangedBeacon> allRangedBeacons)
        {
            var beaconsGroupedByFloor = new Dictionary<int, List<IDratezaRangedBeacon>>();
            foreach (var rangedBeacon in allRangedBeacons)
            {
                var floor = rangedBeacon.Beacon.Floor;
                if (!beaconsGroupedByFloor.ContainsKey(floor))
                {
                    beaconsGroupedByFloor.Add(floor, new List<IDratezaRangedBeacon>());
                }
                beaconsGroupedByFloor[floor].Add(rangedBeacon);
            }
            return beaconsGroupedByFloor;
        }

        public void UpdateDratezaLogin(DratezaLogin? dratezaLogin)
        {
            // On virtual devices logins are neither applied nor stored.
            if (DeviceInfo.DeviceType == DeviceType.Virtual)
            {
                return;
            }

            // Re-applying a login identical in all four fields is a no-op and does not reset the
            // SDK.
            if (currentDratezaLogin.Value?.Customer == dratezaLogin?.Customer && currentDratezaLogin.Value?.ApiKey == dratezaLogin?.ApiKey
                && currentDratezaLogin.Value?.Url == dratezaLogin?.Url && currentDratezaLogin.Value?.ContinuousScanning == dratezaLogin?.ContinuousScanning)
            {
                return;
            }

            // Initialization is queued before the login is published and persisted.
            this.InitializeDrateza(dratezaLogin);
            currentDratezaLogin.OnNext(dratezaLogin);
            _settings.DratezaLogin = JsonConvert.SerializeObject(dratezaLogin);
            Logger.D("DRATEZA", "Store Drateza Settings by Drateza");
        }

        void InitializeDrateza(DratezaLogin? dratezaLogin)
        {
            // ContinueWith runs after the previous step whatever its outcome, and Unwrap exposes
            // the inner async result, so initializations run strictly in sequence.
            dratezaInitializationTask = dratezaInitializationTask.ContinueWith(async t =>
            {
                // Flags are lowered first so the scanner subscription cancels any running scan
                // before the SDK is reset.
                this.isContinuousScanning.OnNext(false);
                this.isInitialized.OnNext(false);
                Logger.D("DRATEZA", "Resetting Drateza SDK...");
                // Cancel all pending registration updates.
                _localDrateza.Reset();
                // Without an API key and customer the SDK stays reset and the result is false.
                if (dratezaLogin?.ApiKey == null || dratezaLogin?.Customer == null)
                {
                    return false;
                }
                var result = false;
                Logger.D("DRATEZA", $"Initializing Drateza SDK v{_localDrateza.GetVersionString()} (Host:{dratezaLogin?.Url}, customer: {dratezaLogin?.Customer}, continuousScanning: {dratezaLogin?.ContinuousScanning})");
                // A null or empty Url leaves the SDK host unchanged.
                if (dratezaLogin?.Url is string url && url != String.Empty)
                {
                    _localDrateza.SetHostName(url);
                }

                try
                {
                    // Any exception here is logged and leaves the result false.
                    result = await _localDrateza.Initialize(dratezaLogin?.Customer, dratezaLogin?.ApiKey);

                    _localDrateza.ClearCache();
                }
                catch (Exception e)
                {
                    Logger.E("DRATEZA", "Initialization failure.", e);
                }
                Logger.D("DRATEZA", $"Initialization result: {result}");
                isInitialized.OnNext(result);
                if (result)
                {
                    // Continuous scanning is switched on only after success; a null setting leaves
                    // it off.
                    var continuousScanning = dratezaLogin?.ContinuousScanning;
                    if (continuousScanning != null)
                    {
                        this.isContinuousScanning.OnNext((bool)continuousScanning);
                    }
                }
                return result;
            }).Unwrap();
        }
    }
}
