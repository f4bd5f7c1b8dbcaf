/*
 * Declares how to schedule repeating background work with repeat and flex intervals, how to stop
 * it, and a workHandler event.
 */
using System;

namespace SmartApp.Common
{
    public interface IBackgroundAppRefresh
    {
        void StartPeriodicBackgroundWork(TimeSpan repeatInterval, TimeSpan flexInterval, Action onSucces, Action onResult);
        void StopPeriodicBackgroundWork(Action onSucces);

        event EventHandler workHandler;

    }

}
