/*
 * Wraps a latitude/longitude pair under the JSON names lat and lng. Extension methods measure
 * distance in metres, format text, build a query URL, reverse-geocode through Xamarin.Essentials
 * and turn a placemark into a short address line. Geocode and ToAddress chain safely: a failed
 * lookup gives null, and ToAddress turns null into an empty string.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;
using SmartApp.Common;
using Xamarin.Essentials;
using System.Threading.Tasks;
using System.Linq;

namespace SmartApp.Model
{
    public struct LatLng
    {
        [JsonProperty("lat")]
        public double Latitude { get; set; }
        [JsonProperty("lng")]
        public double Longitude { get; set; }
    }
    public static class LatLngEx
    {
        public static double DistanceTo(this LatLng coordinate, LatLng other)
        {
            Xamarin.Essentials.Location self = new Xamarin.Essentials.Location(coordinate.Latitude, coordinate.Longitude);
            Xamarin.Essentials.Location v = new Xamarin.Essentials.Location(other.Latitude, other.Longitude);
            // CalculateDistance returns kilometres, and the result is scaled to metres; for
            // example, 1.2 km gives 1200.
            return LocationExtensions.CalculateDistance(self, v, DistanceUnits.Kilometers) * 1000;
        }
        /// <summary>
        /// An instance ToString takes precedence over an extension method, so coordinate.ToString()
        /// still runs the struct's own method. This one runs only as LatLngEx.ToString(coordinate),
        /// and the doubled braces print literally, as in {LatLng 1.5 2.5}.
        /// </summary>
        public static String ToString(this LatLng coordinate)
        {
            return string.Format("{{LatLng {0} {1}}}", coordinate.Latitude, coordinate.Longitude);
        }

        public static String GetGeoCoordinateQueryUrl(this LatLng latlng)
        {
            string address = String.Empty;

            // Only the exact point (0, 0) is skipped and gives an empty string. A point with
            // either coordinate nonzero is formatted.
            if ((!latlng.Latitude.Equals(0.0)) || (!latlng.Longitude.Equals(0.0)))
            {
                
                // A fixed "." separator keeps the URL the same under any device culture, where a
                // culture could otherwise write 52,1.
                NumberFormatInfo numFormat = new NumberFormatInfo
                {
                    NumberDecimalSeparator = "."
                };
                address = string.Format(FenveRaConsts.GeoCoordinateQueryUrl, latlng.Latitude.ToString(numFormat), latlng.Longitude.ToString(numFormat));
            }
            return address;
        }

        public async static Task<Placemark> Geocode (this LatLng coordinates)
        {
            Placemark placemark = null;
            // Any exception is swallowed and gives null, and an empty result also gives null
            // through FirstOrDefault.
            try
            {
                var placemarks = await Geocoding.GetPlacemarksAsync(coordinates.Latitude, coordinates.Longitude);
                placemark = placemarks.FirstOrDefault();
            }
            catch(Exception)
            {
            }
            return placemark;
        }

        public static string ToAddress ( this Placemark placemark )
        {
            // The first match wins: street with number and locality, then sublocality with
            // locality, then locality, then country, else empty. For example, Thoroughfare "Main
            // St", SubThoroughfare "5" and Locality "Town" give "Main St 5, Town".
            var result = String.Empty;
            if (placemark != null)
            {
                if (placemark.Thoroughfare != null)
                {
                    result = placemark.Thoroughfare;
                    if (placemark.SubThoroughfare != null)
                    {
                        result = result + " " + placemark.SubThoroughfare;
                    }
                    if (placemark.Locality != null)
                    {
                        result = result + ", " + placemark.Locality;
                    }
                }
                else if (placemark.SubLocality != null)
                {
                    result = placemark.SubLocality;
                    if (placemark.Locality != null)
                    {
                        result = result + ", " + placemark.Locality;
                    }
                }
                else if (placemark.Locality != null)
                {
                    result = placemark.Locality;
                }
                else if (placemark.CountryName != null)
                {
                    result = placemark.CountryName;
                }
            }
            return result;
        }
    }
}
