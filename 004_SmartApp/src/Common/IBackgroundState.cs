/*
 * Defines three app visibility states, and a contract to read the current state or observe its
 * changes as streams.
 */
using System;

namespace SmartApp.Common
{
    public enum EBackgroundState
    {
        Background,
        Inactive,
        Foreground
    }

    public interface IBackgroundState
    {
        IObservable<EBackgroundState> GetBackgroundStateEvents();
        IObservable<bool> IsForegroundEvents();
        EBackgroundState GetState();
        bool isInBackground();
    }
}
