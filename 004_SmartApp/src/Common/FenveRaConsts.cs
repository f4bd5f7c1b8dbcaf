/*
 * Holds app-wide constants: a key string, a twelve-hour repeat and flex interval for background
 * refresh, and a map query template whose two format placeholders take a coordinate pair.
 */
using System;
using Xamarin.Essentials;

namespace SmartApp.Common
{
    public class FenveRaConsts
    {
        public static readonly string AGORA_API_KEY = "YOUR_AGORA_API_KEY";

        public static readonly TimeSpan BackgroundAppRefreshRepeatInterval = TimeSpan.FromHours(12);
        public static readonly TimeSpan BackgroundAppRefreshFlexInterval = TimeSpan.FromHours(12);

        public static string GeoCoordinateQueryUrl
        {
            get
            {
                var webSearchQueryUrl = "https://www.google.com/maps/search/?api=1&query={0},{1}";
                // Android gets a geo: URI and iOS an Apple Maps address; any other platform keeps
                // the Google Maps web search URL.
                if (DeviceInfo.Platform == DevicePlatform.Android)
                {
                    webSearchQueryUrl = "geo:0,0?q={0},{1}";
                }
                else if (DeviceInfo.Platform == DevicePlatform.iOS) 
                {
                    webSearchQueryUrl = "http://maps.apple.com/?daddr={0},{1}";
                }
                return webSearchQueryUrl;
            }
        }
    }
}
