// Stand-in for the phone's local notifications (ILocalNotificationService): shown notifications
// are kept and written to the console; a click comes from `Click(id)`.
using System;
using System.Collections.Generic;
using System.Reactive.Subjects;
using SmartApp.Common;

namespace Devices
{
    public class NotificationService : ILocalNotificationService
    {
        private readonly Subject<NotificationClickedEvent> _clicked = new Subject<NotificationClickedEvent>();

        public List<(long Id, string Title, string Text)> Shown { get; } = new List<(long, string, string)>();
        public int FirebaseResets { get; private set; }

        public IObservable<NotificationClickedEvent> NotificationClicked => _clicked;

        public void ShowNotification(long id, string title, string text)
        {
            lock (Shown) Shown.Add((id, title, text));
            PlatformDevices.Log("notification", $"{id}: {title}: {text}");
        }

        /// <summary>
        /// The user taps the notification of the given alert.
        /// </summary>
        public void Click(long id) => _clicked.OnNext(new NotificationClickedEvent { AlertId = id, manualTapped = true });

        public void ResetFirebase()
        {
            FirebaseResets++;
            PlatformDevices.Log("notification", "firebase reset");
        }
    }
}
