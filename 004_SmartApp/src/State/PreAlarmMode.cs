/*
 * Defines the pre-alarm modes; the EnumMember values give the lowercase strings used when the enum
 * is serialized.
 */
using Acr.UserDialogs;
using Newtonsoft.Json;
using SmartApp.Model.Enum;
using SmartApp.Utility;
using System.Runtime.Serialization;

namespace SmartApp.State
{
    public class PreAlarmMode
    {
        public enum Mode
        {
            [EnumMember(Value = "mandown")]
            Mandown,
            [EnumMember(Value = "manual")]
            Manual
        }
    }
}
