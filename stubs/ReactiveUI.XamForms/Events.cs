// Stand-in for ReactiveUI.Events.XamForms (not served by NuGet): the Events() extensions 004 calls (Button.Clicked).
using System;
using System.Reactive.Linq;

namespace Xamarin.Forms
{
    public static class EventExtensions
    {
        public static RxButtonEvents Events(this Button item) => new RxButtonEvents(item);
    }

    public class RxButtonEvents
    {
        private readonly Button _button;

        public RxButtonEvents(Button button)
        {
            _button = button;
        }

        public IObservable<EventArgs> Clicked => Observable.FromEventPattern<EventHandler, EventArgs>(h => _button.Clicked += h, h => _button.Clicked -= h).Select(x => x.EventArgs);
    }
}
