/*
 * Subject states numbered from 1, so default(SubjectState), which is 0, matches no member.
 */
using System.Runtime.Serialization;

namespace SmartApp.Model.Alert
{
    public enum SubjectState
    {
        [EnumMember(Value = "lost")]
        Lost = 1,
        [EnumMember(Value = "found")]
        Found,
        [EnumMember(Value = "batteryLow")]
        BatteryLow
    }
}
