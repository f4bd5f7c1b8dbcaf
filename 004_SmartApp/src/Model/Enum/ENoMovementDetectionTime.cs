/*
 * Detection time choices whose names spell 60, 120, 180 and 600, while their stored values run
 * from 0 to 3.
 */
using System.Runtime.Serialization;

namespace SmartApp.Model.Enum
{
    public enum ENoMovementDetectionTime
    {
        [EnumMember(Value = "sixty")]
        Sixty = 0,
        [EnumMember(Value = "oneHundredTwenty")]
        OneHundredTwenty,
        [EnumMember(Value = "oneHundredEighty")]
        OneHundredEighty,
        [EnumMember(Value = "sixHundred")]
        SixHundred
    }
}
