// Stand-in for Microsoft.AppCenter, Microsoft.AppCenter.Analytics and Microsoft.AppCenter.Crashes (not served by NuGet):
// each call is recorded in a public list and written to the log (standard error).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        /// <summary>The services passed to Start.</summary>
        public static List<Type> StartedServices { get; } = new List<Type>();

        public static void Start(string appSecret, params Type[] services)
        {
            lock (StartedServices)
            {
                StartedServices.AddRange(services);
            }
            Console.Error.WriteLine("AppCenter started: " + string.Join(", ", services.Select(s => s.Name)));
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        /// <summary>The tracked events: name and properties.</summary>
        public static List<KeyValuePair<string, IDictionary<string, string>>> Events { get; } = new List<KeyValuePair<string, IDictionary<string, string>>>();

        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            lock (Events)
            {
                Events.Add(new KeyValuePair<string, IDictionary<string, string>>(name, properties));
            }
            Console.Error.WriteLine("AppCenter event: " + name + (properties == null ? "" : " " + string.Join(", ", properties.Select(p => p.Key + "=" + p.Value))));
        }
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        /// <summary>The tracked errors.</summary>
        public static List<Exception> Errors { get; } = new List<Exception>();

        public static void TrackError(Exception exception)
        {
            lock (Errors)
            {
                Errors.Add(exception);
            }
            Console.Error.WriteLine("AppCenter error: " + exception);
        }
    }
}
