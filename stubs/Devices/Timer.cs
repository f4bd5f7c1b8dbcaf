// Stand-in for the phone's alarm timer (ILocalTimer): a real timer that runs the action when the
// alarm time expires.
using System;
using SmartApp.Model;
using SmartApp.Model.Interfaces;

namespace Devices
{
    public class AlarmTimer : ILocalTimer
    {
        private System.Threading.Timer _timer;
        private volatile bool _expired;

        public void StartTimer(AlarmTime alarmTime, Action action)
        {
            CancelTimer();
            _expired = false;
            _timer = new System.Threading.Timer(_ =>
            {
                _expired = true;
                action();
            }, null, alarmTime.RemainingTime, System.Threading.Timeout.InfiniteTimeSpan);
        }

        public void CancelTimer()
        {
            _timer?.Dispose();
            _timer = null;
        }

        public bool IsTimerExpired() => _expired;
    }
}
