/*
 * Splits sensor abilities into single-method interfaces for availability, running state, start and
 * stop, plus an empty ISensorHandler marker.
 */
using System.Timers;
using SmartApp.Logic.FallReporter.Helper;

namespace SmartApp.Logic.FallReporter.Sensors.Interfaces
{
    public interface ISensorHandler
    {
    }

    public interface ISensorAccessor
    {
        bool IsAvailable();
    }

    public interface ISensorRunningChecker
    {
        bool IsRunning();
    }

    public interface ISensorStarter
    {
        void Start();
    }

    public interface ISensorStopper
    {
        void Stop();
    }
}
