/*
 * Runs a setup callback once per activation and hands it a fresh disposable collection, which
 * Deactivate disposes all at once.
 */
using System;
using System.Reactive.Disposables;

namespace SmartApp.Views
{
    public class Activatable
    {
        public Action<CompositeDisposable> WhenActivated { get; set; }

        private CompositeDisposable activatedDisposables;

        public void Activate()
        {
            // Further Activate calls before a Deactivate are ignored, so the callback runs at most
            // once per cycle.
            if (activatedDisposables == null)
            {
                activatedDisposables = new CompositeDisposable();
                WhenActivated?.Invoke(activatedDisposables);
            }
        }

        public void Deactivate()
        {
            if (activatedDisposables != null)
            {
                activatedDisposables.Dispose();
                activatedDisposables = null;
            }
        }
    }
}
