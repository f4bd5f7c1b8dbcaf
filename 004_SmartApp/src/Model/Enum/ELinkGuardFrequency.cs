/*
 * Two link guard frequency options with explicit numbers 0 and 1 and camelCase serialized names.
 */
using System.Runtime.Serialization;

namespace SmartApp.Model.Enum
{
    public enum ELinkGuardFrequency
    {
        [EnumMember(Value = "energySaver")]
        EnergySaver = 0,
        [EnumMember(Value = "professional")]
        Professional = 1
    }
}
