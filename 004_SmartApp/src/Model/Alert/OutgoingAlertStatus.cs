/*
 * Progress states of an outgoing alert, numbered from 0; each EnumMember gives the camelCase
 * string used in serialization.
 */
using System.Runtime.Serialization;

namespace SmartApp.Model.Alert
{
    public enum OutgoingAlertStatus
    {
        [EnumMember(Value = "sending")]
        Sending = 0,
        [EnumMember(Value = "succeeded")]
        Succeeded,
        [EnumMember(Value = "cancelled")]
        Cancelled,
        [EnumMember(Value = "preAlarm")]
        PreAlarm
    }
}
