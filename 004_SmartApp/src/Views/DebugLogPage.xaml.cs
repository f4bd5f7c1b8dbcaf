/*
 * Shows log messages live while the page is active. Activation subscribes HandleMessage to
 * Logger.OnLogMessage and registers the unsubscribe with the activation's disposables, so messages
 * stop arriving once those are disposed. Each message is moved onto the main thread, appended with
 * a timestamp, and the view scrolls to the end. The copy tap shares the text gathered so far.
 */
using System;
using Xamarin.Forms;
using SmartApp.Common;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive;
using SmartApp.Utility;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

namespace SmartApp.Views
{
	public partial class DebugLogPage : ContentPage, IHeaderInfoSource, IActivatableSource
    {
        public IHeaderInfo HeaderInfo => new SimplePageHeaderInfo(this, "Logs");
        public Activatable Activatable { get; } = new Activatable();

        public DebugLogPage()
		{
			InitializeComponent();

            Activatable.WhenActivated = (CompositeDisposable disposables) =>
            {
                Logger.OnLogMessage += HandleMessage;
                disposables.OnDispose(() => Logger.OnLogMessage -= HandleMessage);
            };
		}

        void HandleMessage(object sender, string message)
        {
            // The logger event may be raised on any thread, so label and scroll updates go through
            // the main thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                Log.Text += $"{DateTime.Now} {message}\n";
                Scroll.ScrollToAsync(Log, ScrollToPosition.End, false);
            });
        }

        public void Copy_Tapped(object sender, EventArgs evt)
        {
            Share.RequestAsync(Log.Text);
        }
	}
}
