/*
 * Fall detection modes, serialized as sportsMode or nonSportsMode.
 */
using System.Runtime.Serialization;

namespace SmartApp.Model.Enum
{
    public enum EFallDetectionValue
    {
        [EnumMember(Value = "sportsMode")]
        SportsMode = 0,
        [EnumMember(Value = "nonSportsMode")]
        NonSportsMode
    }
}
