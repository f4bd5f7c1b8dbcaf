/*
 * Turns background-state events into pause and resume callbacks: any state other than Foreground
 * runs the pause action, Foreground runs the resume action, and a null action is skipped.
 * Register's task completes after the first event has been handled, and TrySetResult leaves it
 * unchanged on later events. Dispose ends the subscription, and a second Dispose does nothing.
 */
using Acr.UserDialogs;

using SmartApp.Common;

using System;
using System.Reactive;
using System.Threading.Tasks;

namespace SmartApp.Utility.UserDialogsEx
{
    public class UserDialogExHelper : IDisposable
    {
        /// <summary>
        /// Per instance, so each helper keeps its own subscription and can dispose it through this
        /// field.
        /// </summary>
        private IDisposable _backgroundStateDisposable;

        private IBackgroundState _backgroundState;

        public UserDialogExHelper(IBackgroundState backgroundState)
        {
            _backgroundState = backgroundState;
        }

        public Task Register(Action onPauseAction, Action onResumeAction)
        {
            var tcs = new TaskCompletionSource<Unit>();
            _backgroundStateDisposable = _backgroundState.GetBackgroundStateEvents().Subscribe(state =>
            {
                if (state != EBackgroundState.Foreground && onPauseAction != null)
                {
                    onPauseAction();
                }
                else if (state == EBackgroundState.Foreground && onResumeAction != null)
                {
                    onResumeAction();
                }
                tcs.TrySetResult(new Unit());
            });

            return tcs.Task;
        }

        public void Dispose()
        {
            if (_backgroundStateDisposable != null)
            {
                _backgroundStateDisposable.Dispose();
                _backgroundStateDisposable = null;
            }
        }
    }
}
