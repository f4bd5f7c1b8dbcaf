/*
 * Exposes the app's lifecycle state from a static BehaviorSubject that starts as Inactive and is
 * shared by every instance, so whoever pushes into currentState drives all observers.
 */
using System;
using SmartApp.Common;
using ReactiveUI;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace SmartApp.State
{
    public class BackgroundState : IBackgroundState
    {
        public static BehaviorSubject<EBackgroundState> currentState = new BehaviorSubject<EBackgroundState>(EBackgroundState.Inactive);
        
        public IObservable<EBackgroundState> GetBackgroundStateEvents()
        {
            // New subscribers first get the current value, then only changes, delivered on the
            // main thread.
            return currentState.DistinctUntilChanged().ObserveOn(RxApp.MainThreadScheduler);
        }
 
        public bool isInBackground()
        {
            return currentState.Value == EBackgroundState.Background;
        }

        public IObservable<bool> IsForegroundEvents()
        {
            // Inactive and Background both map to false, so switching between those two emits
            // nothing.
            return currentState
                .Select(state => state == EBackgroundState.Foreground)
                .DistinctUntilChanged()
                .ObserveOn(RxApp.MainThreadScheduler);
        }

        public EBackgroundState GetState()
        {
            return currentState.Value;
        }
    }
}
