/*
 * Pre-alarm choices whose names spell 0, 15, 30 and 60 while their numeric values are 0 to 3.
 */
using System.Runtime.Serialization;

namespace SmartApp.Model.Enum
{
    public enum EPreAlarmValue
    {
        [EnumMember(Value = "zero")]
        Zero = 0,
        [EnumMember(Value = "fifteen")]
        Fifteen = 1,
        [EnumMember(Value = "thirty")]
        Thirty = 2,
        [EnumMember(Value = "sixty")]
        Sixty = 3
    }
}
