/*
 * Internal alert contract with a settable alarm state and property-change notification.
 */
using System.ComponentModel;

namespace SmartApp.Model.Alert
{
    internal interface IAlert : INotifyPropertyChanged
    {
        Alarm.AlarmState State { get; set; }
    }
}
