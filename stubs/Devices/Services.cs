// Stand-ins for the smaller OS services behind the app's platform interfaces: update interval
// (IUpdateInterval), lock screen (ILocalLockScreen), motion activity (IMotionActivityService,
// ILocalMotionActivityDataManager), background refresh (IBackgroundAppRefresh) and the fall
// detection service (FallReporter.IServiceHandler). Each records what it is asked.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SmartApp.Common;
using SmartApp.Logic.FallReporter;
using SmartApp.Model;
using SmartApp.Model.Interfaces;

namespace Devices
{
    public class UpdateInterval : IUpdateInterval
    {
        /// <summary>
        /// Milliseconds between map batches (Settings.UpdateRate).
        /// </summary>
        public int GetUpdateIntervalRate() => 2500;
    }

    public class LockScreen : ILocalLockScreen
    {
        public List<long> Shown { get; } = new List<long>();
        public bool ProximityWakeLock { get; private set; }

        public bool EnableProximityWakeLock() => ProximityWakeLock = true;

        public bool DisableProximityWakeLock()
        {
            ProximityWakeLock = false;
            return true;
        }

        public void ShowLockScreen(long id)
        {
            lock (Shown) Shown.Add(id);
            PlatformDevices.Log("lockscreen", $"alert {id}");
        }
    }

    /// <summary>
    /// Authorized; no activities are recorded on this phone.
    /// </summary>
    public class MotionActivity : IMotionActivityService, ILocalMotionActivityDataManager
    {
        public ILocalMotionActivityDataManager StartMotionActivityService() => this;

        public Task<bool> CheckAuthorizationAsync() => Task.FromResult(true);

        public Task<List<SignificantActivity>> QueryAsync(DateTime startDate, DateTime endDate) => Task.FromResult(new List<SignificantActivity>());
    }

    /// <summary>
    /// Keeps the scheduled work; `Run()` performs it as the OS would when the interval comes.
    /// </summary>
    public class BackgroundRefresh : IBackgroundAppRefresh
    {
        public TimeSpan? RepeatInterval { get; private set; }
        public Action OnResult { get; private set; }

        public event EventHandler workHandler;

        public void StartPeriodicBackgroundWork(TimeSpan repeatInterval, TimeSpan flexInterval, Action onSucces, Action onResult)
        {
            RepeatInterval = repeatInterval;
            OnResult = onResult;
        }

        public void StopPeriodicBackgroundWork(Action onSucces)
        {
            RepeatInterval = null;
            OnResult = null;
        }

        public void Run()
        {
            workHandler?.Invoke(this, EventArgs.Empty);
            OnResult?.Invoke();
        }
    }

    public class FallService : IServiceHandler
    {
        public bool Running { get; private set; }

        public void StartService()
        {
            Running = true;
            PlatformDevices.Log("fall service", "started");
        }

        public void StopService()
        {
            Running = false;
            PlatformDevices.Log("fall service", "stopped");
        }
    }
}
