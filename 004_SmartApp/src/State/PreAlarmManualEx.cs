/*
 * Maps manual pre-alarm values to localized labels, including a Zero option absent from the
 * no-movement mapping; any other value throws NotSupportedException.
 */
using System;
using SmartApp.Model.Enum;
using SmartApp.Resources;

namespace SmartApp.State
{
    public static class PreAlarmManualEx
    {
        /// <summary>
        /// Fifteen, Thirty and Sixty reuse the same strings as the no-movement timer labels.
        /// </summary>
        public static string GetDescriptionForManual(this EPreAlarmValue value)
        {
            switch (value)
            {
                case EPreAlarmValue.Zero:
                    return Strings.pre_alarm_value_0;
                case EPreAlarmValue.Fifteen:
                    return Strings.pre_alarm_value_15;
                case EPreAlarmValue.Thirty:
                    return Strings.pre_alarm_value_30;
                case EPreAlarmValue.Sixty:
                    return Strings.pre_alarm_value_60;
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
