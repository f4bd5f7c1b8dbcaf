/*
 * Setting categories with explicit numbers 0 to 9, each with a camelCase serialized name.
 */
using System.Runtime.Serialization;

namespace SmartApp.Model.Enum
{
    public enum ESettingsType
    {
        [EnumMember(Value = "manDown")]
        ManDown = 0,
        [EnumMember(Value = "showLocation")]
        ShowLocation = 1,
        [EnumMember(Value = "suspended")]
        Suspended = 2,
        [EnumMember(Value = "status")]
        Status = 3,
        [EnumMember(Value = "absent")]
        Absent = 4,
        [EnumMember(Value = "doubleTap")]
        DoubleTap = 5,
        /// <summary>
        /// The two notification profile members serialize as receiving and sending, which differ
        /// from their member names.
        /// </summary>
        [EnumMember(Value = "receiving")]
        NotificationProfileReceiving = 6,
        [EnumMember(Value = "sending")]
        NotificationProfileSending = 7,
        [EnumMember(Value = "manualPreAlarm")]
        ManualPreAlarm = 8,
        [EnumMember(Value = "manDownPreAlarm")]
        ManDownPreAlarm = 9
    }
}
