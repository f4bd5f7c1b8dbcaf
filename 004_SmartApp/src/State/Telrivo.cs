/*
 * Ties two button SDKs, ILocalTelrivo and ILocalTelrivo2, to one connection state and one battery
 * level, both exposed as observables. The constructor wires the same handlers to both SDKs and
 * connects or disconnects both on each sign-in change. A recent single click while Connected
 * reports the button and its battery level to the API and, in the foreground, shows a toast. A
 * recent double click or hold triggers the user alarm. Scan runs both SDK scans side by side under
 * one 60 s limit and maps their results to a state and a message, and OnMessage handles pushed
 * button messages.
 */
using Acr.UserDialogs;
using Newtonsoft.Json.Linq;
using SmartApp.Common;
using SmartApp.Model;
using SmartApp.Resources;
using SmartApp.Utility;
using SmartApp.Utility.UserDialogsEx;
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using static SmartApp.Common.Messages;

namespace SmartApp.State
{
	public partial class Telrivo : IMessageListener
	{
		public const string AppId = "YOUR_TELRIVO_APP_ID";
		public const string AppSecret = "YOUR_TELRIVO_APP_SECRET";

		/// <summary>
		/// Clicks with an Age above 2 are treated as stale queued events: they still update the
		/// battery level but raise nothing else.
		/// </summary>
		private const int _clickEventAgeSeconds = 2;
		private const int _maximumScanTimeoutSeconds = 60;

		public enum TelrivoState
		{
			NotConnected,
			Scanning,
			Connected
		}

		public enum TelrivoConnectionState
		{
			[EnumMember(Value = "Disconnected")] Disconnected,
			[EnumMember(Value = "Connecting")] Connecting,
			[EnumMember(Value = "ConnectionReady")] ConnectionReady
		}

		public enum TelrivoScanResult
		{
			ButtonConnected,
			NoButtonsFound,
			ErrorBluetooth,
			ErrorInternet,
			ErrorOther,
		}

		public enum TelrivoScannnerState
		{
			[EnumMember(Value = "Scanning")] Scanning,
			[EnumMember(Value = "NotScanning")] NotScanning
		}

		/// <summary>
		/// Event payload from either SDK; ClickEventHandler reads a BatteryLevel of -1 as unknown.
		/// </summary>
		public struct Click_t
		{
			public int Age;
			public bool Queued;
			public string ButtonId;
			public int BatteryLevel;
		}

		/// <summary>
		/// Members shared by both SDKs; Forget and Connect report success as a bool, which this
		/// class combines across both SDKs.
		/// </summary>
		public interface ILocalTelrivoBase
		{
			event EventHandler ScanConnecting;

			event EventHandler<Click_t> Click;
			event EventHandler<Click_t> DoubleClick;
			event EventHandler<Click_t> Hold;
			event EventHandler<TelrivoConnectionState> ConnectionState;
			event EventHandler<TelrivoScannnerState> ScannerState;

			Task<TelrivoScanResult> Scan( CancellationToken cancellationToken );

			bool Forget();
			bool Connect();
			void Disconnect();
		}

		/// <summary>The first- and second-generation button SDKs, each implemented by the platform head.</summary>
		public interface ILocalTelrivo : ILocalTelrivoBase
		{
		}

		public interface ILocalTelrivo2 : ILocalTelrivoBase
		{
		}

		/// <summary>
		/// Starts as NotConnected and is set by sign-in changes, Scan, Forget and SetState.
		/// </summary>
		private readonly BehaviorSubject<TelrivoState> _state = new BehaviorSubject<TelrivoState>( TelrivoState.NotConnected );

		/// <summary>
		/// -1 until a click event reports a level.
		/// </summary>
		private readonly BehaviorSubject<long> _batteryLevel = new BehaviorSubject<long>( -1 );

		public IObservable<TelrivoState> State => _state.AsObservable();

		public IObservable<long> BatteryLevel => _batteryLevel.AsObservable();

		public TelrivoState CurrentState => _state.Value;

		public long CurrentBatteryLevel => _batteryLevel.Value;

		private readonly ILocalTelrivo _localTelrivo;
		private readonly ILocalTelrivo2 _localTelrivo2;
		private readonly UserAlarm _userAlarm;
		private readonly API _api;
		private readonly PushToken _pushToken;
		private readonly ILocalNotificationService _notificationService;
		private readonly IBackgroundState _backgroundState;
		private readonly Alerts _alerts;
		private readonly Settings _settings;
		private readonly Messages _messages;

		public Telrivo( ILocalTelrivo localTelrivo, ILocalTelrivo2 localTelrivo2, UserAlarm userAlarm, UserSession userSession, API api, PushToken pushToken, ILocalNotificationService localNotificationService,
			IBackgroundState backgroundState, Alerts alerts, Settings settings, Messages messages )
		{
			_localTelrivo = localTelrivo;
			_localTelrivo2 = localTelrivo2;
			_userAlarm = userAlarm;
			_api = api;
			_pushToken = pushToken;
			_notificationService = localNotificationService;
			_backgroundState = backgroundState;
			_alerts = alerts;
			_settings = settings;
			_messages = messages;

			_messages.AddSubscriber( this );

			// Both SDKs feed the same handlers, so a press on either generation of button behaves
			// the same.
			_localTelrivo.Click += ClickEventHandler;
			_localTelrivo.Hold += DoubleClickOrHoldEventHandler;
			_localTelrivo.DoubleClick += DoubleClickOrHoldEventHandler;
			_localTelrivo.ScanConnecting += ScanConnectingEventHandler;
			_localTelrivo.ConnectionState += UpdateConnectionState;
			_localTelrivo.ScannerState += UpdateScannerStateState;
			
			_localTelrivo2.Click += ClickEventHandler;
			_localTelrivo2.Hold += DoubleClickOrHoldEventHandler;
			_localTelrivo2.DoubleClick += DoubleClickOrHoldEventHandler;
			_localTelrivo2.ScanConnecting += ScanConnectingEventHandler;
			_localTelrivo2.ConnectionState += UpdateConnectionState;
			_localTelrivo2.ScannerState += UpdateScannerStateState;

			userSession.IsSignedInEvents().Subscribe( isSignedIn =>
			{
				if( isSignedIn )
				{
					// The non-short-circuit | calls Connect on both SDKs even when the first one
					// succeeds. The state becomes Connected if either succeeds and is otherwise
					// left as it was.
					if( _localTelrivo.Connect() | _localTelrivo2.Connect() )
					{
						_state.OnNext( TelrivoState.Connected );
					}
				}
				else
				{
					_localTelrivo.Disconnect();
					_localTelrivo2.Disconnect();

					_state.OnNext( TelrivoState.NotConnected );
				}
			} );
		}

		private void UpdateScannerStateState( object sender, TelrivoScannnerState telrivoScannnerState )
		{
			Logger.D( "FLICBASE", $"ScannerSateState: {telrivoScannnerState}" );
		}

		private void UpdateConnectionState( object sender, TelrivoConnectionState telrivoConnectionState )
		{
			Logger.D( "FLICBASE", $"ConnectionState: {telrivoConnectionState}" );
		}

		private void ScanConnectingEventHandler( object sender, EventArgs eventArgs )
		{
			ShowText( Strings.telrivo_connecting );
		}

		private void ClickEventHandler( object sender, Click_t click )
		{
			Logger.D( "FLICBASE", $"Alarm button clicked (queued: {click.Queued}, age: {click.Age}, batlvl:{click.BatteryLevel})" );

			_batteryLevel.OnNext( click.BatteryLevel );

			// Single clicks act only while Connected. For example, Age 1 while Connected sends the
			// notification, but Age 5 only updates the battery level.
			if( click.Age <= _clickEventAgeSeconds && CurrentState == TelrivoState.Connected )
			{
				AlarmButtonNotification( click.ButtonId, click.BatteryLevel );

				if( _backgroundState.GetState() == EBackgroundState.Foreground )
				{
					// Example: a level of 15 shows the low-voltage toast, while -1 (unknown) and
					// 20 show the plain pressed toast.
					if( click.BatteryLevel != -1 && click.BatteryLevel < 20 )
					{
						ShowText( Strings.telrivo_pressed_voltage_low );
					}
					else
					{
						ShowText( Strings.telrivo_pressed );
					}
				}
			}
		}

		private void DoubleClickOrHoldEventHandler( object sender, Click_t click )
		{
			Logger.D( "FLICBASE", $"Alarm button double clicked or hold (queued: {click.Queued}, age: {click.Age}, batlvl:{click.BatteryLevel})" );
			
			_batteryLevel.OnNext( click.BatteryLevel );

			// Unlike a single click, this does not check CurrentState; it is skipped only for
			// stale events or when settings mark the user absent.
			if( click.Age <= _clickEventAgeSeconds && !_settings.IsAbsent )
			{
				_userAlarm.TriggerAlarm( _settings.ButtonAlarmType, false );
			}
		}

		/// <summary>
		/// Async void, started from the click handler without being awaited; an ApiException is
		/// shown to the user here.
		/// </summary>
		private async void AlarmButtonNotification( string buttonId, long batteryLevel )
		{
			try
			{
				var model = new DeviceBatteryLevel( _pushToken.GetToken(), DeviceBatteryLevel.EDeviceType.TelrivoButton, buttonId, batteryLevel );
				await _api.AlarmButtonNotification( model );
			}
			catch( ApiException e )
			{
				e.ShowApiError();
			}
		}

		public void SetState( TelrivoState telrivoState )
		{
			_state.OnNext( telrivoState );
		}

		public async Task Scan( CancellationToken cancellationToken )
		{
			_state.OnNext( TelrivoState.Scanning );

			ShowText( Strings.telrivo_start_scan );

			// Both SDKs first drop their known buttons, so the scan pairs from scratch.
			_localTelrivo.Forget();
			_localTelrivo2.Forget();

			// Linked source: both scans stop when the caller's token is cancelled or the 60 s
			// timeout fires. The source is also cancelled below to stop whichever scan is still
			// running.
			using( var ccts = CancellationTokenSource.CreateLinkedTokenSource( cancellationToken ) )
			{
				ccts.CancelAfter( TimeSpan.FromSeconds( _maximumScanTimeoutSeconds ) );

				var scanTelrivo = _localTelrivo.Scan( ccts.Token );
				var scanTelrivo2 = _localTelrivo2.Scan( ccts.Token );

				await Task.WhenAny( new[] { scanTelrivo, scanTelrivo2 } );

				// If the first scan to finish found no button, wait for the other. For example,
				// SDK 1 returns NoButtonsFound after 5 s, so the method waits for SDK 2, which may
				// still connect. If the first one connected, neither branch waits, and a cancelled
				// wait is swallowed.
				try
				{
					if( scanTelrivo.Status == TaskStatus.RanToCompletion && scanTelrivo.Result != TelrivoScanResult.ButtonConnected )
					{
						await scanTelrivo2;
					}
					else if( scanTelrivo2.Status == TaskStatus.RanToCompletion && scanTelrivo2.Result != TelrivoScanResult.ButtonConnected )
					{
						await scanTelrivo;
					}
				}
				catch(OperationCanceledException )
				{
					// Ignore
				}

				ccts.Cancel();

				// A scan that was cancelled, faulted or is still running counts as NoButtonsFound.
				var scan1Res = scanTelrivo.Status == TaskStatus.RanToCompletion ? scanTelrivo.Result : TelrivoScanResult.NoButtonsFound;
				var scan2Res = scanTelrivo2.Status == TaskStatus.RanToCompletion ? scanTelrivo2.Result : TelrivoScanResult.NoButtonsFound;

				if( scan1Res == TelrivoScanResult.ButtonConnected || scan2Res == TelrivoScanResult.ButtonConnected )
				{
					_state.OnNext( TelrivoState.Connected );
					ShowText( Strings.telrivo_connected );
					return;
				}

				_state.OnNext( TelrivoState.NotConnected );

				// Only one message is shown, checked in this order: Bluetooth error, internet
				// error, other error, no buttons.
				if( scan1Res == TelrivoScanResult.ErrorBluetooth || scan2Res == TelrivoScanResult.ErrorBluetooth )
				{
					ShowText( string.Format( Strings.telrivo_scan_failed_x, Strings.telrivo_error_bluetooth ) );
				}
				else if( scan1Res == TelrivoScanResult.ErrorInternet || scan2Res == TelrivoScanResult.ErrorInternet )
				{
					ShowText( string.Format( Strings.telrivo_scan_failed_x, Strings.telrivo_error_internet ) );
				}
				else if( scan1Res == TelrivoScanResult.ErrorOther || scan2Res == TelrivoScanResult.ErrorOther )
				{
					ShowText( string.Format( Strings.telrivo_scan_failed_x, Strings.telrivo_no_buttons_found ) );
				}
				else if( scan1Res == TelrivoScanResult.NoButtonsFound || scan2Res == TelrivoScanResult.NoButtonsFound )
				{
					ShowText( string.Format( Strings.telrivo_scan_failed_x, Strings.telrivo_no_buttons_found ) );
				}
			}
		}

		public void Forget()
		{
			_state.OnNext( TelrivoState.NotConnected );

			// | again makes both SDKs forget; the toast appears if either returns true, and the
			// state is NotConnected regardless.
			if( _localTelrivo.Forget() | _localTelrivo2.Forget() )
			{
				ShowText( Strings.telrivo_disconnected );
			}
		}

		private void ShowText( string text )
		{
			UserDialogs.Instance.ToastSafe( text );
		}

		public async Task OnMessage( string type, JObject json, NotificationPresentationOptions notificationPresentationOptions )
		{
			if( type == "TelrivoButton" )
			{
				// Any of these four visual flags shows a single local notification with id 0; a
				// sound needs both the Sound flag and a "sound" entry in the message.
				bool visualNotificationRequested = notificationPresentationOptions.HasFlag( NotificationPresentationOptions.Alert ) ||
				                            notificationPresentationOptions.HasFlag( NotificationPresentationOptions.Badge ) ||
				                            notificationPresentationOptions.HasFlag( NotificationPresentationOptions.List ) ||
				                            notificationPresentationOptions.HasFlag( NotificationPresentationOptions.Banner );

				if( visualNotificationRequested )
				{
					_notificationService.ShowNotification( 0, Strings.telrivo_alarm_button, Strings.telrivo_button_active_message );
				}

				if( notificationPresentationOptions.HasFlag( NotificationPresentationOptions.Sound ) && json[ "sound" ] != null )
				{
					_alerts.PlaySound( json[ "sound" ].ToString(), NotificationMode.Mode.Receiver, false );
				}
			}
		}
	}
}
