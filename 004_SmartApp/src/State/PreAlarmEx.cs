/*
 * Maps each pre-alarm mode to its localized display text, so callers show a mode by calling
 * GetDescription on the enum value.
 */
using Acr.UserDialogs;
using SmartApp.Model.Enum;
using SmartApp.Utility;

namespace SmartApp.State
{
    public static class PreAlarmEx
    {
        public static string GetDescription(this PreAlarmMode.Mode mode)
        {
            switch (mode)
            {
                case PreAlarmMode.Mode.Mandown:
                    return Resources.Strings.pre_alarm_mode_mandown;
                case PreAlarmMode.Mode.Manual:
                    return Resources.Strings.pre_alarm_mode_manual;
                default:
                    // Any value other than the two named modes, such as a cast integer, throws.
                    throw new System.NotSupportedException();
            }
        }
    }
}
