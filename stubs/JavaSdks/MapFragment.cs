// Stand-in for the Java class com/drateza/movinsdk_googlemaps/DratezaSupportMapFragment (the SDK's Google-Maps fragment):
// it keeps the map, layer, style and floor it is given and returns them; nothing is drawn.
using System.Collections.Generic;

namespace Stubs.JavaSdks
{
    sealed class MapFragmentObject : JavaStandIn
    {
        public const string Class = "com/drateza/movinsdk_googlemaps/DratezaSupportMapFragment";
        static readonly string[] Kept = { "DratezaMap", "DratezaMapLayer", "DratezaMapStyle", "Floor" };
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public MapFragmentObject() : base(Class) { }

        /// <summary>getX / setX of a kept value; getFloor of a new fragment is 0.</summary>
        public override object Invoke(string id, object[] a)
        {
            var name = id.Substring(3, id.IndexOf('.') - 3);
            if (System.Array.IndexOf(Kept, name) < 0 || !id.StartsWith("get") && !id.StartsWith("set"))
                return base.Invoke(id, a);
            if (id.StartsWith("set"))
                return _values[name] = a[0];
            return _values.TryGetValue(name, out var value) ? value : null;
        }
    }
}
