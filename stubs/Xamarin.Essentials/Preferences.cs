// Stand-in for Xamarin.Essentials.Preferences on this platform: the values persist to a JSON file
// (preferences.json) in the data folder named by SMARTAPP_DATA (default: .smartapp under the home folder).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Every Set rewrites the whole JSON file. Xamarin.Essentials keeps values in the platform's
    /// own store (SharedPreferences on Android).
    /// </summary>
    public static class Preferences
    {
        static readonly object _lock = new object();
        static string _loadedPath;
        static Dictionary<string, JToken> _values;

        public static string DataFolder
        {
            get
            {
                var folder = Environment.GetEnvironmentVariable("SMARTAPP_DATA");
                return string.IsNullOrEmpty(folder)
                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".smartapp")
                    : folder;
            }
        }

        static string FilePath => Path.Combine(DataFolder, "preferences.json");

        static Dictionary<string, JToken> Values
        {
            get
            {
                var path = FilePath;
                if (_values == null || _loadedPath != path)
                {
                    _loadedPath = path;
                    _values = File.Exists(path)
                        ? JsonConvert.DeserializeObject<Dictionary<string, JToken>>(File.ReadAllText(path)) ?? new Dictionary<string, JToken>()
                        : new Dictionary<string, JToken>();
                }
                return _values;
            }
        }

        static T Read<T>(string key, T defaultValue)
        {
            lock (_lock)
            {
                if (!Values.TryGetValue(key, out var token) || token.Type == JTokenType.Null)
                {
                    return defaultValue;
                }
                try
                {
                    return token.ToObject<T>();
                }
                catch (Exception)
                {
                    return defaultValue;
                }
            }
        }

        static void Write(string key, JToken value)
        {
            lock (_lock)
            {
                var values = Values;
                values[key] = value;
                Directory.CreateDirectory(DataFolder);
                // Written as a JObject: JsonConvert's default settings (the app's camel case) would rename the keys.
                File.WriteAllText(_loadedPath, new JObject(values.Select(v => new JProperty(v.Key, v.Value))).ToString(Formatting.None));
            }
        }

        public static string Get(string key, string defaultValue) => Read(key, defaultValue);
        public static bool Get(string key, bool defaultValue) => Read(key, defaultValue);
        public static int Get(string key, int defaultValue) => Read(key, defaultValue);
        public static long Get(string key, long defaultValue) => Read(key, defaultValue);
        public static double Get(string key, double defaultValue) => Read(key, defaultValue);
        public static float Get(string key, float defaultValue) => Read(key, defaultValue);
        public static DateTime Get(string key, DateTime defaultValue) => Read(key, defaultValue);

        public static void Set(string key, string value) => Write(key, value == null ? JValue.CreateNull() : new JValue(value));
        public static void Set(string key, bool value) => Write(key, new JValue(value));
        public static void Set(string key, int value) => Write(key, new JValue(value));
        public static void Set(string key, long value) => Write(key, new JValue(value));
        public static void Set(string key, double value) => Write(key, new JValue(value));
        public static void Set(string key, float value) => Write(key, new JValue(value));
        public static void Set(string key, DateTime value) => Write(key, new JValue(value));
    }
}
