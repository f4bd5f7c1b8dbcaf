/*
 * A named point belonging to a subject id, with the same three fields as ObserverLocation.
 */
using System;
using Newtonsoft.Json;

namespace SmartApp.Model
{
    public class Place
    {
        public Int32 SubjectId { get; set; }
        public LatLng Coordinates { get; set; }

        public string Name { get; set; }
    }
}
