using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Drateza.Geojson;
using Com.Drateza.Maps;
using Com.Drateza.Scanner;
using Com.Drateza.Sdk;
using SmartApp.Model;
using SmartApp.State;
using Xamarin.Forms;

namespace SmartApp.Headless
{
    /// <summary>The indoor positioning SDK over its binding (002).</summary>
    public class LocalDrateza : ILocalDrateza
    {
        Scanner _scanner;
        string _hostName;

        /// <summary>
        /// The task completes only when the SDK calls back; with no callback it never completes.
        /// The error object is dropped and only the success flag is passed on.
        /// </summary>
        public Task<bool> Initialize(string customer, string apiKey)
        {
            var done = new Done();
            DratezaSDK.Initialize(customer, apiKey, null, done);
            return done.Result.Task;
        }

        public void Reset() => DratezaSDK.Reset();

        public void ClearCache() => DratezaSDK.ClearCache();

        /// <summary>
        /// Built once and reused, so later callers share the same scanner and RangeBeacons
        /// subscribers.
        /// </summary>
        public IDratezaBeaconScanner GetBeaconScanner() => _scanner ??= new Scanner(DratezaSDK.BeaconScanner);

        /// <summary>
        /// An id the SDK does not know gives null rather than a map.
        /// </summary>
        public IDratezaMap GetMapWithId(string id) => DratezaSDK.GetMap(id) is DratezaMap map ? new Map(map) : null;

        /// <summary>
        /// A null map list from the SDK gives an empty list. Each call builds new wrappers, so maps
        /// from two calls are different objects with the same Id.
        /// </summary>
        public IList<IDratezaMap> GetMaps() => (DratezaSDK.Maps ?? new List<DratezaMap>()).Select(m => (IDratezaMap)new Map(m)).ToList();

        // The binding has no member that sets the SDK's host; the name is only kept.
        public void SetHostName(string hostName) => _hostName = hostName;

        public string GetVersionString() => DratezaSDK.VersionString;

        internal static LatLng ToLatLng(GeoLatLng p) => new LatLng { Latitude = p.Lat, Longitude = p.Lng };

        /// <summary>The SDK's SuccessListener and DratezaSDKCallback: the result as a task.</summary>
        sealed class Done : Java.Lang.Object, ISuccessListener, IDratezaSDKCallback
        {
            /// <summary>
            /// Continuations run asynchronously so awaiting code does not run inside the SDK's Java
            /// callback.
            /// </summary>
            public TaskCompletionSource<bool> Result { get; } = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

            /// <summary>
            /// TrySetResult keeps the first result; a later callback on the same instance is
            /// ignored.
            /// </summary>
            public void OnResult(bool success, Java.Lang.Exception error) => Result.TrySetResult(success);

            public void Initialized(bool success, Java.Lang.Exception error) => Result.TrySetResult(success);
        }

        /// <summary>The SDK's beacon scanner, and its Java listener; ranged beacons are raised on the main thread.</summary>
        sealed class Scanner : Java.Lang.Object, IDratezaBeaconScanner, IDratezaBeaconScannerListener
        {
            readonly DratezaBeaconScanner _native;

            public Scanner(DratezaBeaconScanner native)
            {
                _native = native;
            }

            public event EventHandler<IList<IDratezaRangedBeacon>> RangeBeacons;

            public Task<bool> AddMap(IDratezaMap map)
            {
                var done = new Done();
                // The map must be one this class created, since the cast to Map throws for any
                // other IDratezaMap.
                _native.AddMap(((Map)map).Native, done);
                return done.Result.Task;
            }

            public void RemoveMap(IDratezaMap map) => _native.RemoveMap(((Map)map).Native);

            /// <summary>
            /// Stop must get the same listener instance that Start registered, which is this
            /// object.
            /// </summary>
            public void Start() => _native.Start(this);

            public void Stop() => _native.Stop(this);

            public void DidRangeBeacons(DratezaBeaconScanner scanner, IList<DratezaRangedBeacon> beacons)
            {
                // The beacons are wrapped on the callback thread, so the handlers on the main
                // thread see a list the SDK can no longer change.
                IList<IDratezaRangedBeacon> ranged = beacons.Select(b => (IDratezaRangedBeacon)new RangedBeacon(b)).ToList();
                Device.BeginInvokeOnMainThread(() => RangeBeacons?.Invoke(this, ranged));
            }

            public void DidChangeNearestBeacon(DratezaBeaconScanner scanner, DratezaRangedBeacon beacon)
            {
            }

            /// <summary>
            /// Every beacon is accepted as a nearest-beacon candidate.
            /// </summary>
            public bool IsValidNearestBeacon(DratezaBeaconScanner scanner, DratezaRangedBeacon beacon) => true;
        }

        sealed class Map : IDratezaMap
        {
            public Map(DratezaMap native)
            {
                Native = native;
                Id = native.Id;
            }

            public DratezaMap Native { get; }
            public string Id { get; }

            /// <summary>
            /// The SDK call is synchronous; the task is already complete when returned.
            /// </summary>
            public Task<IList<IDratezaEntity>> EntitiesInShape(LatLng position, double floor) =>
                Task.FromResult(Wrap(Native.GetEntitiesInShape(new GeoLatLng(position.Latitude, position.Longitude), floor)));

            public async Task<IList<IDratezaEntity>> Entities()
            {
                var done = new Done();
                Native.DownloadMapData(done);
                // A failed download throws instead of returning the entities, which may not be
                // loaded yet.
                if (!await done.Result.Task)
                    throw new DratezaException("Failed to download the data of map " + Id);
                return Wrap(Native.Entities);
            }

            public double DistanceTo(LatLng latLng) => Native.Geometry.DistanceToPoint(new GeoLatLng(latLng.Latitude, latLng.Longitude));

            static IList<IDratezaEntity> Wrap(IList<DratezaEntity> entities) => (entities ?? new List<DratezaEntity>()).Select(e => (IDratezaEntity)new Entity(e)).ToList();
        }

        sealed class Entity : IDratezaEntity
        {
            public Entity(DratezaEntity e)
            {
                Id = e.Id;
                Name = e.Name;
                BaseType = e.BaseType;
                Center = ToLatLng(e.Center);
                // Geometry that is not a linear ring gives an empty Points list, not null.
                Points = ((e.Geometry as GeoLinearRing)?.Points ?? new List<GeoLatLng>()).Select(ToLatLng).ToList();
            }

            public string Id { get; }
            public string Name { get; }
            public string BaseType { get; }
            public LatLng Center { get; }
            public IList<LatLng> Points { get; }
        }

        sealed class Beacon : IDratezaBeacon
        {
            public Beacon(DratezaBeacon b)
            {
                BeaconCode = b.BeaconCode;
                Floor = b.Floor;
                Coordinates = ToLatLng(b.Coordinates);
            }

            public string BeaconCode { get; }
            public int Floor { get; }
            public LatLng Coordinates { get; }
        }

        sealed class RangedBeacon : IDratezaRangedBeacon
        {
            public RangedBeacon(DratezaRangedBeacon b)
            {
                Distance = b.Distance;
                Beacon = new Beacon(b.Beacon);
            }

            public double Distance { get; }
            public IDratezaBeacon Beacon { get; }
        }
    }
}
