/*
 * Sound patterns numbered from 0: none, continue current, emergency and assistance.
 */
namespace SmartApp.Model.Enum
{
    public enum ESoundPattern
    {
        NoSound = 0,
        ContinueCurrent,
        Emergency,
        Assistance
    }
}
