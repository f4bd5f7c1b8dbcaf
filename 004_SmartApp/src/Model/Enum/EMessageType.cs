/*
 * Message kinds, each mapped to its serialized name, with Unknown as the last member.
 */
using System.Runtime.Serialization;

namespace SmartApp.Model.Enum
{
    public enum EMessageType
    {
        /// <summary>
        /// Alarm is 0, so an unset EMessageType defaults to Alarm rather than Unknown.
        /// </summary>
        [EnumMember(Value = "alarm")]
        Alarm = 0,
        [EnumMember(Value = "alarmResponse")]
        AlarmResponse,
        [EnumMember(Value = "linkguard")]
        LinkGuard,
        [EnumMember(Value = "ack")]
        Ack,
        [EnumMember(Value = "settings")]
        Settings,
        [EnumMember(Value = "places")]
        Places,
        [EnumMember(Value = "deviceToken")]
        DeviceToken,
        [EnumMember(Value = "logout")]
        Logout,
        [EnumMember(Value = "unknown")]
        Unknown
    }
}
