/*
 * When location is shared; numbering starts at 1, so 0 matches no member.
 */
namespace SmartApp.Model
{
    public enum ShareLocationSetting
    {
        WhenAlerting = 1,
        WhenAlertingOrResponding,
        Always
    }
}
