/*
 * An immutable latitude/longitude box that starts as one point and grows by returning new copies.
 * It can widen to a minimum size around its center and converts to a MapSpan for the map. Equality
 * compares each edge within a small tolerance.
 */
using System;
using SmartApp.Model;
using Xamarin.Forms.GoogleMaps;

namespace SmartApp.Views
{
    public struct MapBounds : IEquatable<MapBounds>
    {
        public double LatitudeNorth { get; private set; }
        public double LatitudeSouth { get; private set; }
        public double LongitudeWest { get; private set; }
        public double LongitudeEast { get; private set; }

        /// <summary>
        /// A point box: all four edges equal the coordinate, so its span is zero until it is
        /// expanded.
        /// </summary>
        public MapBounds(LatLng coordinates)
        {
            LatitudeNorth = coordinates.Latitude;
            LatitudeSouth = coordinates.Latitude;
            LongitudeWest = coordinates.Longitude;
            LongitudeEast = coordinates.Longitude;
        }

        /// <summary>
        /// Each edge only moves outward; e.g. north 10, south 10 plus latitude 12 gives north 12,
        /// south 10. The current instance is left unchanged.
        /// </summary>
        public MapBounds ExpandedToIncludeCoordinates(LatLng coordinates)
        {
            return new MapBounds
            {
                LatitudeNorth = Math.Max(LatitudeNorth, coordinates.Latitude),
                LatitudeSouth = Math.Min(LatitudeSouth, coordinates.Latitude),
                LongitudeWest = Math.Min(LongitudeWest, coordinates.Longitude),
                LongitudeEast = Math.Max(LongitudeEast, coordinates.Longitude),
            };
        }

        public bool Equals(MapBounds obj)
        {
            var rhs = obj;

            // Edges that differ by less than EPSILON count as equal.
            return Math.Abs(LatitudeNorth - rhs.LatitudeNorth) < EPSILON &&
                   Math.Abs(LatitudeSouth - rhs.LatitudeSouth) < EPSILON &&
                   Math.Abs(LongitudeEast - rhs.LongitudeEast) < EPSILON &&
                   Math.Abs(LongitudeWest - rhs.LongitudeWest) < EPSILON;
        }

        public override int GetHashCode()
        {
            // Mixes the exact value of each edge into a fixed seed in turn, using a fixed
            // multiplier.
            var hashCode = 1317579082;
            hashCode = hashCode * -1521134295 + LatitudeNorth.GetHashCode();
            hashCode = hashCode * -1521134295 + LatitudeSouth.GetHashCode();
            hashCode = hashCode * -1521134295 + LongitudeWest.GetHashCode();
            hashCode = hashCode * -1521134295 + LongitudeEast.GetHashCode();
            return hashCode;
        }

        public MapBounds ExpandToMinimumSize(double latitudeDegrees, double longitudeDegrees)
        {
            // Each edge is pushed to half the requested size from this center but never pulled in;
            // e.g. north 10, south 9, latitudeDegrees 4 gives center 9.5, north 11.5, south 7.5.
            var latitudeCenter = LatitudeNorth + ((LatitudeSouth - LatitudeNorth) / 2.0);
            var longitudeCenter = LongitudeWest + ((LongitudeEast - LongitudeWest) / 2.0);

            return new MapBounds
            {
                LatitudeNorth = Math.Max(LatitudeNorth, latitudeCenter + (latitudeDegrees / 2.0)),
                LatitudeSouth = Math.Min(LatitudeSouth, latitudeCenter - (latitudeDegrees / 2.0)),
                LongitudeEast = Math.Max(LongitudeEast, longitudeCenter + (longitudeDegrees / 2.0)),
                LongitudeWest = Math.Min(LongitudeWest, longitudeCenter - (longitudeDegrees / 2.0))
            };
        }

        public MapSpan MapSpan
        {
            get
            {
                // The span is centered on the box midpoint and uses its full height and width as
                // deltas; e.g. south 7.5, north 11.5 gives center latitude 9.5, delta 4.
                var latitudeDelta = LatitudeNorth - LatitudeSouth;
                var longitudeDelta = LongitudeEast - LongitudeWest;
                return new MapSpan(
                    new Position(LatitudeSouth + (latitudeDelta / 2.0), LongitudeWest + (longitudeDelta / 2.0)),
                    latitudeDelta,
                    longitudeDelta);
            }
        }

    
        /// <summary>
        /// Equality tolerance, in degrees.
        /// </summary>
        const double EPSILON = 0.000001;
    }
}
