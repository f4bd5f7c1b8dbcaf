// Stand-in for the Java side of the Drateza indoor SDK (com/drateza/...: DratezaSDK, DratezaMap with its DratezaEntity and DratezaBeacon
// objects read from Drateza.json, DratezaBeaconScanner, DratezaRangedBeacon, GeoLatLng and GeoLinearRing): the scanner ranges the
// beacons that DratezaSdk.Range reports in sight. Callbacks go through JavaRuntime.Call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Runtime;
using Java.Lang;
using Newtonsoft.Json;

namespace Stubs.JavaSdks
{
    /// <summary>The beacons around the phone, as a console command or a test gives them.</summary>
    public static class DratezaSdk
    {
        const string Version = "2.13.0";
        const string Sdk = "com/drateza/sdk/DratezaSDK";
        static List<DratezaMapObject> _maps;
        static DratezaBeaconScannerObject _scanner;
        static bool _initialized;

        internal static void Register()
        {
            using (var reader = new StreamReader(typeof(DratezaSdk).Assembly.GetManifestResourceStream("Drateza.json")))
                _maps = JsonConvert.DeserializeObject<List<DratezaMapObject>>(reader.ReadToEnd());
            _scanner = new DratezaBeaconScannerObject();
            _initialized = false;
            JavaRuntime.Register(Sdk, new JavaClass(Sdk, statics: Static));
            JavaRuntime.Register(GeoLatLngObject.Class, new JavaClass(GeoLatLngObject.Class, (sig, a) => sig == "(DD)V" ? new GeoLatLngObject((double)a[0], (double)a[1]) : null));
            foreach (var name in new[] { "com/drateza/maps/DratezaMap", "com/drateza/maps/DratezaEntity", "com/drateza/maps/DratezaBeacon", "com/drateza/scanner/DratezaBeaconScanner", "com/drateza/scanner/DratezaRangedBeacon", "com/drateza/geojson/GeoLinearRing" })
                JavaRuntime.Register(name, new JavaClass(name));
        }

        /// <summary>One ranging of the beacon with this code at this distance (metres); false when no started scanner has a map with that beacon.</summary>
        public static bool Range(string beaconCode, double distance) => _scanner.Range(beaconCode, distance);

        static object Static(string id, object[] a)
        {
            switch (id)
            {
                case "initialize.(Ljava/lang/String;Ljava/lang/String;Landroid/content/Context;Lcom/drateza/sdk/DratezaSDKCallback;)V":
                    var ok = !string.IsNullOrEmpty((string)a[0]) && !string.IsNullOrEmpty((string)a[1]);
                    _initialized |= ok;
                    return JavaRuntime.Call(a[3], "initialized.(ZLjava/lang/Exception;)V", ok, ok ? null : new JavaObject("java/lang/IllegalArgumentException"));
                case "getMaps.()Ljava/util/List;":
                    return _maps.Where(m => _initialized).Cast<object>().ToList();
                case "getMap.(Ljava/lang/String;)Lcom/drateza/maps/DratezaMap;":
                    return _maps.FirstOrDefault(m => _initialized && m.Id == (string)a[0]);
                case "getBeaconScanner.()Lcom/drateza/scanner/DratezaBeaconScanner;":
                    return _scanner;
                case "getVersionString.()Ljava/lang/String;":
                    return Version;
                case "reset.()V":
                    _initialized = false;
                    return null;
                case "clearCache.()V":
                    // Map data comes from the data file; nothing is cached.
                    return null;
            }
            throw new NoSuchMethodError(Sdk, id);
        }

        internal static object SuccessResult(object listener) => listener == null ? null : JavaRuntime.Call(listener, "onResult.(ZLjava/lang/Exception;)V", true, null);
    }

    sealed class GeoLatLngObject : JavaStandIn
    {
        public const string Class = "com/drateza/geojson/GeoLatLng";

        public GeoLatLngObject(double lat, double lng) : base(Class)
        {
            Lat = lat;
            Lng = lng;
        }

        public double Lat { get; set; }
        public double Lng { get; set; }

        public override object GetField(string id) => id == "lat.D" ? Lat : id == "lng.D" ? Lng : base.GetField(id);

        public override void SetField(string id, object value)
        {
            if (id == "lat.D")
                Lat = (double)value;
            else if (id == "lng.D")
                Lng = (double)value;
            else
                base.SetField(id, value);
        }

        /// <summary>Metres east and north of origin (equirectangular, fine for a building).</summary>
        public (double x, double y) From(GeoLatLngObject origin) =>
            ((Lng - origin.Lng) * System.Math.PI / 180 * 6371000 * System.Math.Cos(origin.Lat * System.Math.PI / 180), (Lat - origin.Lat) * System.Math.PI / 180 * 6371000);
    }

    /// <summary>A closed outline.</summary>
    sealed class GeoLinearRingObject : JavaStandIn
    {
        readonly List<GeoLatLngObject> _points;

        public GeoLinearRingObject(double[][] points) : base("com/drateza/geojson/GeoLinearRing")
        {
            _points = points.Select(p => new GeoLatLngObject(p[0], p[1])).ToList();
        }

        public GeoLatLngObject Center => new GeoLatLngObject(_points.Average(p => p.Lat), _points.Average(p => p.Lng));

        public override object Invoke(string id, object[] a)
        {
            switch (id)
            {
                case "getPoints.()Ljava/util/List;":
                    return _points.Cast<object>().ToList();
                case "distanceToPoint.(Lcom/drateza/geojson/GeoLatLng;)D":
                    return DistanceTo((GeoLatLngObject)a[0]);
            }
            return base.Invoke(id, a);
        }

        public bool Contains(GeoLatLngObject p)
        {
            var inside = false;
            for (int i = 0, j = _points.Count - 1; i < _points.Count; j = i++)
            {
                GeoLatLngObject a = _points[i], b = _points[j];
                if ((a.Lat > p.Lat) != (b.Lat > p.Lat) && p.Lng < (b.Lng - a.Lng) * (p.Lat - a.Lat) / (b.Lat - a.Lat) + a.Lng)
                    inside = !inside;
            }
            return inside;
        }

        /// <summary>Metres from the point to the outline, 0 inside.</summary>
        public double DistanceTo(GeoLatLngObject p)
        {
            if (Contains(p))
                return 0;
            var min = double.MaxValue;
            for (int i = 0, j = _points.Count - 1; i < _points.Count; j = i++)
            {
                var (ax, ay) = _points[j].From(p);
                var (bx, by) = _points[i].From(p);
                var t = System.Math.Max(0, System.Math.Min(1, -(ax * (bx - ax) + ay * (by - ay)) / ((bx - ax) * (bx - ax) + (by - ay) * (by - ay))));
                min = System.Math.Min(min, System.Math.Sqrt(System.Math.Pow(ax + t * (bx - ax), 2) + System.Math.Pow(ay + t * (by - ay), 2)));
            }
            return min;
        }

        public bool Overlaps(object shape) =>
            shape is GeoLatLngObject p ? Contains(p) : shape is GeoLinearRingObject r && (r._points.Any(Contains) || _points.Any(r.Contains));
    }

    /// <summary>A map, room or hall of the data file: id, name and outline.</summary>
    abstract class DratezaFeatureObject : JavaStandIn
    {
        GeoLinearRingObject _ring;

        protected DratezaFeatureObject(string className) : base(className) { }

        public string Id { get; set; }
        public string Name { get; set; }
        public double[][] Outline { get; set; }
        public GeoLinearRingObject Ring => _ring ?? (_ring = new GeoLinearRingObject(Outline));

        public override object Invoke(string id, object[] a)
        {
            switch (id)
            {
                case "getId.()Ljava/lang/String;":
                    return Id;
                case "getName.()Ljava/lang/String;":
                    return Name;
                case "getGeometry.()Lcom/drateza/geojson/GeoShape;":
                    return Ring;
            }
            return base.Invoke(id, a);
        }
    }

    sealed class DratezaMapObject : DratezaFeatureObject
    {
        public DratezaMapObject() : base("com/drateza/maps/DratezaMap") { }

        public List<DratezaEntityObject> Entities { get; set; }
        public List<DratezaBeaconObject> Beacons { get; set; }

        public override object Invoke(string id, object[] a)
        {
            switch (id)
            {
                case "getEntities.()Ljava/util/List;":
                    return Entities.Cast<object>().ToList();
                case "downloadMapData.(Lcom/drateza/maps/SuccessListener;)V":
                    return DratezaSdk.SuccessResult(a[0]);
                case "getEntitiesInShape.(Lcom/drateza/geojson/GeoShape;D)Ljava/util/List;":
                    return Entities.Where(e => e.Floor == System.Math.Round((double)a[1]) && e.Ring.Overlaps(a[0])).Cast<object>().ToList();
            }
            return base.Invoke(id, a);
        }
    }

    sealed class DratezaEntityObject : DratezaFeatureObject
    {
        public DratezaEntityObject() : base("com/drateza/maps/DratezaEntity") { }

        public string BaseType { get; set; }
        public int Floor { get; set; }

        public override object Invoke(string id, object[] a) =>
            id == "getBaseType.()Ljava/lang/String;" ? BaseType : id == "getCenter.()Lcom/drateza/geojson/GeoLatLng;" ? Ring.Center : base.Invoke(id, a);
    }

    sealed class DratezaBeaconObject : JavaStandIn
    {
        public DratezaBeaconObject() : base("com/drateza/maps/DratezaBeacon") { }

        public string Code { get; set; }
        public int Floor { get; set; }
        public double[] Position { get; set; }

        public override object Invoke(string id, object[] a)
        {
            switch (id)
            {
                case "getBeaconCode.()Ljava/lang/String;":
                    return Code;
                case "getFloor.()I":
                    return Floor;
                case "getCoordinates.()Lcom/drateza/geojson/GeoLatLng;":
                    return new GeoLatLngObject(Position[0], Position[1]);
            }
            return base.Invoke(id, a);
        }
    }

    sealed class DratezaRangedBeaconObject : JavaStandIn
    {
        readonly DratezaBeaconObject _beacon;
        readonly double _distance;

        public DratezaRangedBeaconObject(DratezaBeaconObject beacon, double distance) : base("com/drateza/scanner/DratezaRangedBeacon")
        {
            _beacon = beacon;
            _distance = distance;
        }

        public override object Invoke(string id, object[] a) =>
            id == "getBeacon.()Lcom/drateza/maps/DratezaBeacon;" ? _beacon : id == "getDistance.()D" ? (object)_distance : base.Invoke(id, a);
    }

    /// <summary>Ranges the beacons of its maps while started; reports to its start listeners and silent listeners.</summary>
    sealed class DratezaBeaconScannerObject : JavaStandIn
    {
        const string Listener = "(Lcom/drateza/scanner/DratezaBeaconScannerListener;)V";
        readonly List<DratezaMapObject> _maps = new List<DratezaMapObject>();
        readonly List<object> _listeners = new List<object>();
        readonly List<object> _silent = new List<object>();

        public DratezaBeaconScannerObject() : base("com/drateza/scanner/DratezaBeaconScanner") { }

        public override object Invoke(string id, object[] a)
        {
            lock (this)
                switch (id)
                {
                    case "addMap.(Lcom/drateza/maps/DratezaMap;Lcom/drateza/maps/SuccessListener;)V":
                        if (!_maps.Contains(a[0]))
                            _maps.Add((DratezaMapObject)a[0]);
                        break;
                    case "removeMap.(Lcom/drateza/maps/DratezaMap;)V":
                        _maps.Remove((DratezaMapObject)a[0]);
                        return null;
                    case "start." + Listener:
                        _listeners.Add(a[0]);
                        return null;
                    case "stop." + Listener:
                        _listeners.Remove(a[0]);
                        return null;
                    case "addSilentListener." + Listener:
                        _silent.Add(a[0]);
                        return null;
                    case "removeSilentListener." + Listener:
                        _silent.Remove(a[0]);
                        return null;
                    default:
                        return base.Invoke(id, a);
                }
            return DratezaSdk.SuccessResult(a[1]);
        }

        public bool Range(string beaconCode, double distance)
        {
            object[] listeners;
            DratezaBeaconObject beacon;
            lock (this)
            {
                beacon = _maps.SelectMany(m => m.Beacons).FirstOrDefault(b => b.Code == beaconCode);
                listeners = _listeners.Count == 0 || beacon == null ? new object[0] : _listeners.Concat(_silent).Distinct().ToArray();
            }
            var ranged = new List<object> { new DratezaRangedBeaconObject(beacon, distance) };
            foreach (var l in listeners)
                JavaRuntime.Call(l, "didRangeBeacons.(Lcom/drateza/scanner/DratezaBeaconScanner;Ljava/util/List;)V", this, ranged);
            return listeners.Length > 0;
        }
    }
}
