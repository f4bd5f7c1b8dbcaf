/*
 * Wraps an alert model as bindable display data. The constructor copies the alert's display fields
 * and keeps the alert, and Style and StatusIcon are then computed from that stored alert on every
 * read. For outgoing alarm alerts, the constructor subscribes to status changes and raises
 * PropertyChanged for StatusIcon so that bound views re-read the icon. That subscription stays in
 * the disposables collection until Dispose is called.
 */
using SmartApp.Model.Alert;
using System;
using System.ComponentModel;
using System.Reactive.Disposables;
using ReactiveUI;
using Xamarin.Forms;

namespace SmartApp.Views
{
	public class AlertViewModel : INotifyPropertyChanged, IDisposable
	{
		/// <summary>
		/// Holds the OutgoingStatus subscription made in the constructor, and Dispose releases it.
		/// </summary>
		public readonly CompositeDisposable disposables = new CompositeDisposable();
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Each read builds a new style and looks up its colours again. No change notification is
		/// raised for Style, so a later change of alarm state only shows when a view reads it
		/// again.
		/// </summary>
		public AlertStyle Style => AlertToAlertStyle(_alert);

		public int Id { get; set; }

		public string Message { get; set; }

		public string SubMessage { get; set; }
		
		public string Subject { get; set; }

		public bool ShowInboxIcon { get; set; }

		public DateTimeOffset TimeStamp { get; set; }

		private Alert _alert { get; set; }

		public string StatusIcon
		{
			get
			{
				// Only alerts implementing IOutgoingAlert get an icon. Any other alert, or any
				// status not listed below, yields null.
				if(_alert is IOutgoingAlert outgoingAlert)
				{
					switch(outgoingAlert.OutgoingStatus)
					{
						case OutgoingAlertStatus.Succeeded:
							return "inbox_alert_icon_succeeded.png";
						case OutgoingAlertStatus.Cancelled:
							return "inbox_alert_icon_failed.png";
						case OutgoingAlertStatus.Sending:
							return "inbox_alert_icon_sending_in_progress.png";
						case OutgoingAlertStatus.PreAlarm:
							return "inbox_alert_icon_pre_alarm.png";
						default:
							break;
					}				
				}
				
				return null;
			}
		}

		/// <summary>
		/// Returns black when the key is missing, when the resource is not a Color, or when
		/// Application.Current is null, because the exception is swallowed.
		/// </summary>
		private Color findResourceColor(string key)
		{
			Color result = Color.Black;
			try
			{
				result = (Color) Application.Current.Resources[key];
			}
			catch(Exception)
			{
			}
			
			return result;
		}	
		
		public AlertViewModel(Alert alert)
		{
			// A null alert or one without an Id leaves every property at its default and _alert
			// null, so StatusIcon gives null and Style gives DefaultStyle.
			if(alert == null || !alert.Id.HasValue)
			{
				return;
			}
			
			_alert = alert;
			TimeStamp = alert.Timestamp;
			Subject = alert.Subject;
			Message = alert.Message;
			SubMessage = alert.SubMessage;
			ShowInboxIcon = alert.ShowInboxIcon;
			Id = alert.Id.Value;
			
			// WhenAnyValue also emits the current status at subscribe time, but no handler can be
			// attached yet, so that first notification goes nowhere.
			if(_alert is OutgoingAlarmAlert outgoingAlarmAlert)
			{
				outgoingAlarmAlert
					.WhenAnyValue(a => a.OutgoingStatus)
					.Subscribe(newStatus =>
					{
						PropertyChanged?.Invoke(
							this, 
							new PropertyChangedEventArgs(nameof(StatusIcon)));
					})
					.DisposeWith(disposables);
			}
		}
		
		/// <summary>
		/// Outgoing alarms get a background and a side-element colour, and other known kinds get a
		/// single border colour. Any AlarmType other than Assistance counts as emergency. For
		/// example, an IncomingAlarmAlert of type Assistance in state Resolved uses
		/// "Alert_Incoming_Assistance_Resolved_BorderColor".
		/// </summary>
		private AlertStyle AlertToAlertStyle(Alert alert)
		{
			AlertStyle result = null;

			if(alert is OutgoingAlarmAlert outgoingAlarmAlert)
			{
				if(outgoingAlarmAlert.AlarmType == Model.Alarm.AlarmType.Assistance)
				{
					if(outgoingAlarmAlert.State == Model.Alarm.AlarmState.Resolved)
					{
						result = new OutgoingAlertStyle(
							findResourceColor("Alert_Outgoing_Assistance_Resolved_BackgroundColor"),
							findResourceColor("Alert_Outgoing_Assistance_Resolved_SideElementColor"));
					}
					else
					{
						result = new OutgoingAlertStyle(
							findResourceColor("Alert_Outgoing_Assistance_BackgroundColor"),
							findResourceColor("Alert_Outgoing_Assistance_SideElementColor"));
					}
				}
				else
				{
					if(outgoingAlarmAlert.State == Model.Alarm.AlarmState.Resolved)
					{
						result = new OutgoingAlertStyle(
							findResourceColor("Alert_Outgoing_Emergency_Resolved_BackgroundColor"),
							findResourceColor("Alert_Outgoing_Emergency_Resolved_SideElementColor"));
					}
					else
					{
						result = new OutgoingAlertStyle(
							findResourceColor("Alert_Outgoing_Emergency_BackgroundColor"),
							findResourceColor("Alert_Outgoing_Emergency_SideElementColor"));
					}
				}
			}
			else if(alert is IncomingAlarmAlert incomingAlarmAlert)
			{
				if(incomingAlarmAlert.AlarmType == Model.Alarm.AlarmType.Assistance)
				{
					if(incomingAlarmAlert.State == Model.Alarm.AlarmState.Resolved)
					{
						result = new IncomingAlertStyle(
							findResourceColor("Alert_Incoming_Assistance_Resolved_BorderColor"));
					}
					else
					{
						result = new IncomingAlertStyle(
							findResourceColor("Alert_Incoming_Assistance_BorderColor"));
					}
				}
				else
				{
					if(incomingAlarmAlert.State == Model.Alarm.AlarmState.Resolved)
					{
						result = new IncomingAlertStyle(
							findResourceColor("Alert_Incoming_Emergency_Resolved_BorderColor"));
					}
					else
					{
						result = new IncomingAlertStyle(
							findResourceColor("Alert_Incoming_Emergency_BorderColor"));
					}
				}
			}
			else if(alert is LocationAlert locationAlert)
			{
				result = new IncomingAlertStyle(
					findResourceColor("Alert_Location_BorderColor"));
			}
			else if(alert is StatusAlert statusAlert)
			{
				result = new IncomingAlertStyle(
					findResourceColor("Alert_Status_BorderColor"));
			}
			else if(alert is TextAlert textAlert)
			{
				result = new IncomingAlertStyle(
					findResourceColor("Alert_Text_BorderColor"));
			}
			else
			{
				result = new DefaultStyle();
			}
			
			return result;
		}
		
		/// <summary>
		/// After this call, status changes no longer notify bound views about StatusIcon.
		/// </summary>
		public void Dispose()
		{
			disposables.Dispose();
		}
	}
}
