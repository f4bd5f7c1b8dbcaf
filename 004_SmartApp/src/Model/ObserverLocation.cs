/*
 * A named point tied to a subject id, with coordinates in LatLng's lat/lng shape.
 */
using System;

namespace SmartApp.Model
{
    public class ObserverLocation
    {
        public String Name { get; set; }

        public LatLng Coordinates { get; set; }
        public Int32 SubjectId { get; set; }
    }
}
