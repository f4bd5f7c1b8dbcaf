/*
 * User statuses numbered from 0, each serialized as its lower-case EnumMember string; Active is
 * the default value.
 */
using System.Runtime.Serialization;

namespace SmartApp.Model
{
    public enum UserStatus
    {
        [EnumMember(Value="active")]
        Active = 0,
        [EnumMember(Value="alarm")]
        Alarm,
        [EnumMember(Value="assistance")]
        Assistance,
        [EnumMember(Value="absent")]
        Absent,
        [EnumMember(Value="responder")]
        Responder,
        [EnumMember(Value="busy")]
        Busy
    }
}
