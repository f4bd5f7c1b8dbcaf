/*
 * On/off choice serialized as enabled or disabled, where Enabled is 0.
 */
using System.Runtime.Serialization;

namespace SmartApp.Model.Enum
{
    public enum ENoMovementNotVerticalActive
    {
        [EnumMember(Value = "enabled")]
        Enabled = 0,
        [EnumMember(Value = "disabled")]
        Disabled = 1
    }
}
