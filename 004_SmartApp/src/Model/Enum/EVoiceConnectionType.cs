/*
 * Voice connection kinds none, Agora and phone; the fully qualified EnumMember attribute needs no
 * using directive.
 */
namespace SmartApp.Model.Enum
{
    public enum EVoiceConnectionType
    {
        [System.Runtime.Serialization.EnumMember(Value = "none")]
        None = 0,
        [System.Runtime.Serialization.EnumMember(Value = "agora")]
        Agora,
        [System.Runtime.Serialization.EnumMember(Value = "phone")]
        Phone
    }
}
