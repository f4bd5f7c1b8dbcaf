/*
 * Internal contract for an outgoing alert with a settable nullable status and property-change
 * notification.
 */
using System.ComponentModel;

namespace SmartApp.Model.Alert
{
    internal interface IOutgoingAlert : INotifyPropertyChanged
    {
        OutgoingAlertStatus? OutgoingStatus { get; set; }
    }

}
