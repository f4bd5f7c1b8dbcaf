// Stand-in for Xamarin.Essentials.Location and LocationExtensions: a coordinate and the great-circle (haversine) distance.
using System;

namespace Xamarin.Essentials
{
    public class Location
    {
        public Location()
        {
        }

        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }

        /// <summary>
        /// units is ignored and the result is always in kilometres; Xamarin.Essentials also
        /// converts to miles.
        /// </summary>
        public static double CalculateDistance(double latitudeStart, double longitudeStart, double latitudeEnd, double longitudeEnd, DistanceUnits units)
        {
            const double earthRadiusKm = 6371.0;
            double Rad(double degrees) => degrees * Math.PI / 180.0;
            var dLat = Rad(latitudeEnd - latitudeStart);
            var dLon = Rad(longitudeEnd - longitudeStart);
            var a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2)
                + Math.Cos(Rad(latitudeStart)) * Math.Cos(Rad(latitudeEnd)) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return earthRadiusKm * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }
    }

    public static class LocationExtensions
    {
        public static double CalculateDistance(this Location locationStart, Location locationEnd, DistanceUnits units) =>
            Location.CalculateDistance(locationStart.Latitude, locationStart.Longitude, locationEnd.Latitude, locationEnd.Longitude, units);
    }

    public enum DistanceUnits
    {
        Kilometers
    }
}
