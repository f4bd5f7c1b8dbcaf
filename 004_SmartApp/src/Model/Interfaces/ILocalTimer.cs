/*
 * Contract that starts a timer for an alarm time with a callback, cancels it, or checks whether it
 * expired.
 */
using System;

namespace SmartApp.Model.Interfaces
{
    public interface ILocalTimer
    {
        void StartTimer(AlarmTime alarmTime, Action action);
        void CancelTimer();
        bool IsTimerExpired();
    }
}
