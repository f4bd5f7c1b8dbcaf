// Stand-in for Xamarin.Forms.GoogleMaps (not served by NuGet): Position, MapSpan, Bounds and MapSpan.ToBounds.
namespace Xamarin.Forms.GoogleMaps
{
    public struct Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
    }

    public sealed class MapSpan
    {
        /// <summary>
        /// The spans are kept as given, while the library's MapSpan clamps them to at most 90 and
        /// 180 degrees.
        /// </summary>
        public MapSpan(Position center, double latitudeDegrees, double longitudeDegrees)
        {
            Center = center;
            LatitudeDegrees = latitudeDegrees;
            LongitudeDegrees = longitudeDegrees;
        }

        public Position Center { get; }
        public double LatitudeDegrees { get; }
        public double LongitudeDegrees { get; }

        /// <summary>The north-west corner.</summary>
        public Position FarLeft => new Position(Center.Latitude + LatitudeDegrees / 2, Center.Longitude - LongitudeDegrees / 2);

        /// <summary>The north-east corner.</summary>
        public Position FarRight => new Position(Center.Latitude + LatitudeDegrees / 2, Center.Longitude + LongitudeDegrees / 2);
    }

    public sealed class Bounds
    {
        public Bounds(Position southWest, Position northEast)
        {
            SouthWest = southWest;
            NorthEast = northEast;
        }

        public Position SouthWest { get; }
        public Position NorthEast { get; }
    }
}

namespace Xamarin.Forms.GoogleMaps.Extensions
{
    public static class MapSpanExtensions
    {
        public static Bounds ToBounds(this MapSpan mapSpan) => new Bounds(
            new Position(mapSpan.Center.Latitude - mapSpan.LatitudeDegrees / 2, mapSpan.Center.Longitude - mapSpan.LongitudeDegrees / 2),
            new Position(mapSpan.Center.Latitude + mapSpan.LatitudeDegrees / 2, mapSpan.Center.Longitude + mapSpan.LongitudeDegrees / 2));
    }
}
