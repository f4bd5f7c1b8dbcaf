/*
 * Pre-alarm timer choices named fifteen, thirty and sixty, stored as 0 to 2.
 */
using System.Runtime.Serialization;

namespace SmartApp.Model.Enum
{
    public enum ENoMovementPreAlarmTimer
    {
        [EnumMember(Value = "fifteen")]
        Fifteen = 0,
        [EnumMember(Value = "thirty")]
        Thirty,
        [EnumMember(Value = "sixty")]
        Sixty
    }
}
