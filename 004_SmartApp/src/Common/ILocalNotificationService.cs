/*
 * Contract that shows a notification by numeric id, observes clicks and resets Firebase.
 */
using System;

namespace SmartApp.Common
{
    public interface ILocalNotificationService
    {
        IObservable<NotificationClickedEvent> NotificationClicked { get; }

        void ShowNotification(long id, string title, string text);
        void ResetFirebase();
    }
}
