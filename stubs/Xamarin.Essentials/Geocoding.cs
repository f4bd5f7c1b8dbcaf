// Stand-in for Xamarin.Essentials.Geocoding on this platform: there is no geocoding service, so no placemark is found.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Geocoding
    {
        public static Task<IEnumerable<Placemark>> GetPlacemarksAsync(double latitude, double longitude) =>
            Task.FromResult(Enumerable.Empty<Placemark>());
    }

    public class Placemark
    {
        public string CountryName { get; set; }
        public string Locality { get; set; }
        public string SubLocality { get; set; }
        public string Thoroughfare { get; set; }
        public string SubThoroughfare { get; set; }
    }
}
