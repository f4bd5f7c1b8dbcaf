/*
 * Three double-tap sensitivity levels, serialized as low, normal or high.
 */
using System.Runtime.Serialization;

namespace SmartApp.Model.Enum
{
    public enum EDoubleTapSensitivity
    {
        [EnumMember(Value = "low")]
        Low = 0,
        [EnumMember(Value = "normal")]
        Normal,
        [EnumMember(Value = "high")]
        High
    }
}
