/*
 * Location power modes numbered 0 to 3, from high power to no power.
 */
namespace SmartApp.Model.Enum
{
    public enum ELocationMode
    {
        HighPower = 0,
        BalancedPower = 1,
        LowPower = 2,
        NoPower = 3
    }
}
