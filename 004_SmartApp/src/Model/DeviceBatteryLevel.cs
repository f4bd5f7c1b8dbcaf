using SmartApp.Common;
using SmartApp.State;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Runtime.Serialization;

namespace SmartApp.Model
{
    /// <summary>
    /// A battery report for one device, sent as JSON.
    /// </summary>
    public class DeviceBatteryLevel
    {

        /// <summary>
        /// Sentinel meaning the level could not be read.
        /// </summary>
        public const long UnknownBatteryVolatage = -1;
        /// <summary>
        /// Percentage at or below which the user is meant to be warned.
        /// </summary>
        public const long NotifyUserBatteryLevel = 20; // 20%
        private DateTimeOffset _timeStamp;

		/// <summary>
        /// Google fcm token or apple device token
        /// </summary>
        [JsonProperty]
        public string DeviceToken;

		/// <summary>
        /// Gets the type of the device. I.e if its a android/iphone or a flicbutton badge.
        /// </summary>
        /// <value>The type of the device.</value>
        [JsonProperty]
        public EDeviceType DeviceType;

		/// <summary>
        /// Device id if the device is a telrivo button badge
        /// </summary>
        /// <value>The device identifier.</value>
        [JsonProperty]
        public string DeviceId;

		/// <summary>
        /// Batterylevel in %
        /// </summary>
        [JsonProperty]
        public long BatteryLevel = 0;

		/// <summary>
		/// The timestamp is fixed at construction from the injected clock and has no setter, so a
		/// report always carries the time it was created.
		/// </summary>
		public DeviceBatteryLevel(string deviceToken, EDeviceType deviceType, string deviceId, long batteryLevel)
        {
            _timeStamp = DI.Get<Clock>().UtcNow;
            DeviceToken = deviceToken;
            DeviceType = deviceType;
            BatteryLevel = batteryLevel;
            DeviceId = deviceId;
        }

        [JsonProperty]
        [JsonConverter(typeof(TimestampConverter))]
        public DateTimeOffset Timestamp{
            get{
                return _timeStamp;
            }
        }

        public enum EDeviceType
        {
            /// <summary>
            /// EnumMember only affects serializers that honour it; without a StringEnumConverter on
            /// this field, Json.NET writes the number 0 or 1.
            /// </summary>
            [EnumMember(Value ="TelrivoButton")]
            TelrivoButton = 0,
            [EnumMember(Value ="FenveraBadge")]
            FenveraBadge =1
        }


    }
}
