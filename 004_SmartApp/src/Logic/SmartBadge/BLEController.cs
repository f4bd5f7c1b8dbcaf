/*
 * Manages the phone's Bluetooth Low Energy link to a badge. It scans for devices whose names
 * contain the badge marker, connects to one or reconnects by a stored id, subscribes to the
 * badge's notify characteristic and writes framed messages to its write characteristic. Reactive
 * subscriptions set up in the constructor turn sign-in state, alarm state, notification profile
 * and user settings into request messages, while incoming frames are decoded and dispatched to
 * alarm actions or acknowledgements. Outgoing messages are wrapped in PendingMessage objects and
 * queued in a shared list under a lock. A background loop sends them one at a time, blocking on a
 * semaphore until an acknowledgement, a response send or a failure after retries releases it.
 */
using Acr.UserDialogs;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Plugin.BLE;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;
using Plugin.BLE.Abstractions.Exceptions;
using SmartApp.Common;
using SmartApp.Logic.SmartBadge.Download;
using SmartApp.Model.Enum;
using SmartApp.Resources;
using SmartApp.State;
using SmartApp.Utility;
using SmartApp.Utility.UserDialogsEx;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using static SmartApp.Logic.SmartBadge.BtMessages.RequestMessageBase;
using Alarm = SmartApp.Model.Alarm;

namespace SmartApp.Logic.SmartBadge
{
    /// <summary>
    /// Registered with Common.Messages in the constructor, so OnMessage near the end of the class
    /// receives push payloads alongside the Bluetooth work.
    /// </summary>
    public class BLEController : Common.Messages.IMessageListener
    {
        /// <summary>
        /// Published through _state. Scanning and Disconnected bracket StartScanning, Connecting
        /// marks Connect's retry loop, and ConnectionLost is set both by the adapter's loss event
        /// and at the start of ReConnectToDevice. AddMessage accepts messages only in Connected and
        /// ConnectionLost.
        /// </summary>
        public enum BadgeState { Scanning, Connecting, Connected, ConnectionLost, Disconnecting, Disconnected }

        /// <summary>
        /// Emits the badge name whenever StoreDeviceName or RestoreDeviceName runs; a new
        /// subscriber first receives the current value, which is an empty string before any badge
        /// is known.
        /// </summary>
        public IObservable<string> connectedDeviceName => _connectedDeviceName.AsObservable();
        public IObservable<BadgeState> State => _state.AsObservable();

        /// <summary>
        /// A BehaviorSubject, so late subscribers receive the current connection state at once and
        /// CurrentState can read it synchronously. It drives the alarm subscription in the
        /// constructor and the gate in AddMessage.
        /// </summary>
        private readonly BehaviorSubject<BadgeState> _state = new BehaviorSubject<BadgeState>(BadgeState.Disconnected);
        public BadgeState CurrentState => this._state.Value;
        private readonly BehaviorSubject<string> _connectedDeviceName = new BehaviorSubject<string>(string.Empty);

        /// <summary>
        /// Process-wide Plugin.BLE objects; the adapter is captured once here and used for
        /// scanning, connecting and connection events.
        /// </summary>
        private IBluetoothLE _bleController = CrossBluetoothLE.Current;
        private IAdapter _adapter = CrossBluetoothLE.Current.Adapter;
        /// <summary>
        /// Set by Connect before each attempt and by ReConnect on success, read by
        /// StartReadingAsync and Disconnect, and disposed in Disconnect's finally block.
        /// </summary>
        private IDevice _currentDevice;
        /// <summary>
        /// SendMessage writes outgoing frame chunks to this characteristic; StartReadingAsync needs
        /// both characteristics to be found before it reports success.
        /// </summary>
        private ICharacteristic _rxCharacteristic;
        /// <summary>
        /// StartReadingAsync subscribes to value updates on this characteristic and decodes them as
        /// incoming frames; Disconnect stops those updates before disconnecting.
        /// </summary>
        private ICharacteristic _txCharacteristic;
        /// <summary>
        /// Filled by StartScanning and searched by name in ConnectToDevice, so ConnectToDevice
        /// works only for names returned by the most recent scan of this instance.
        /// </summary>
        private ICollection<IDevice> _deviceList = new System.Collections.ObjectModel.Collection<IDevice>();

        /// <summary>
        /// Shared cancellation source: Connect and ReConnect each replace it, StartReadingAsync
        /// uses its token for service discovery, and DisconnectDevice cancels it to stop a connect
        /// or reconnect loop.
        /// </summary>
        private static CancellationTokenSource _cts = null;
        /// <summary>
        /// One-shot 3 s timer that is armed when a badge is discovered. Its Elapsed handler stops
        /// scanning, which ends the scan that StartScanning is awaiting.
        /// </summary>
        private System.Timers.Timer _scanTimer = new System.Timers.Timer();
        /// <summary>
        /// One-shot 30 s limit on Connect. When it expires it calls DisconnectDevice, whose
        /// cancellation of _cts ends Connect's retry loop.
        /// </summary>
        private System.Timers.Timer _connectTimer = new System.Timers.Timer();

        /// <summary>
        /// Guards _messageList, which is touched by the transmit loop, by AddMessage callers and by
        /// the removal and count helpers.
        /// </summary>
        private object _messageLock = new object();
        /// <summary>
        /// Queue of messages waiting to be sent, in insertion order. The transmit loop takes the
        /// head out before sending it, so the message in flight lives only in the pendingMessage
        /// field.
        /// </summary>
        private static List<PendingMessage> _messageList = new List<PendingMessage>();
        /// <summary>
        /// Starts with no permits and allows at most one. The transmit loop blocks on it after
        /// sending. RemoveMessageId releases it when an acknowledgement, a response send or a
        /// delivery failure matches the message in flight. A release while a permit is already held
        /// throws SemaphoreFullException, which RemoveMessageId catches and logs.
        /// </summary>
        private System.Threading.Semaphore _semaphore = new System.Threading.Semaphore(0, 1);

        /// <summary>
        /// Matched with Contains, so any advertised name that includes this substring is treated as
        /// a badge.
        /// </summary>
        private const string BADGE_STATIC_NAME = "SB";
        /// <summary>
        /// StartReadingAsync compares this with Guid.ToString(), which produces lowercase
        /// hyphenated text, so the constant has to stay in that form for the match to succeed.
        /// </summary>
        private const string BADGE_UART_SERVICE_UUID = "6e400001-b5a3-f393-e0a9-e50e24dcca9e";
        /// <summary>
        /// Parsed with Guid.Parse in StartReadingAsync; this is the characteristic SendMessage
        /// writes to.
        /// </summary>
        private const string BADGE_CHARACTERISTIC_RX_UUID = "6e400002-b5a3-f393-e0a9-e50e24dcca9e";
        /// <summary>
        /// The characteristic whose notifications carry incoming frames.
        /// </summary>
        private const string BADGE_CHARACTERISTIC_TX_UUID = "6e400003-b5a3-f393-e0a9-e50e24dcca9e";

        /// <summary>
        /// Last configurations built from the settings streams. Each is null until its subscription
        /// first emits; SendConfig replays them after a connect, and the Send methods skip null
        /// ones.
        /// </summary>
        private BtMessages.ConfigManual _manualConfig;
        private BtMessages.ConfigAutomatic _automaticConfig;
        private BtMessages.ConfigDoubleTap _doubletapConfig;

        /// <summary>
        /// Last value from UpdatesLostStatus, kept so SendConfig can replay the server link state
        /// after a connect or reconnect.
        /// </summary>
        private bool _lostStatus;

        private readonly UserSettings _userSettings;
        private readonly NotificationProfile _notificationProfile;
        private readonly UserAlarm _userAlarm;
        private readonly UserSession _userSession;
        private readonly ILocalNotificationService _notificationService;
        private readonly Alerts _alerts;
        private readonly Common.PushToken _pushToken;
        private readonly Common.API _api;
        private readonly Common.Settings _settings;
        private readonly UpdateSender _updateSender;
        private readonly Absent _absent;
        private readonly Clock _clock;
        private readonly PreAlarmManDown _preAlarmManDown;
        private readonly Common.Messages _messages;

        /// <summary>
        /// Stores the dependencies and subscribes to the message hub and the adapter events. It
        /// then wires reactive subscriptions that reconnect on sign-in and push alarms and
        /// configurations to the badge, and finally configures the scan and connect timers. The
        /// subscriptions fire as their sources emit, so much of the badge traffic starts here
        /// rather than from explicit calls.
        /// </summary>
        public BLEController(UserSettings userSettings, NotificationProfile notificationProfile, UserAlarm userAlarm, UserSession userSession, ILocalNotificationService localNotificationService, Common.PushToken pushToken, Alerts alerts, Common.API api, Common.Settings settings, UpdateSender updateSender, Absent absent, Clock clock, PreAlarmManDown preAlarmManDown, Common.Messages messages)
        {
            _userSettings = userSettings;
            _notificationProfile = notificationProfile;
            _userAlarm = userAlarm;
            _userSession = userSession;
            _notificationService = localNotificationService;
            _pushToken = pushToken;
            _alerts = alerts;
            _api = api;
            _settings = settings;
            _updateSender = updateSender;
            _absent = absent;
            _clock = clock;
            _preAlarmManDown = preAlarmManDown;
            _messages = messages;
            // Adding this instance as a subscriber is what makes OnMessage get called for incoming
            // push payloads.
            _messages.AddSubscriber(this);

            // The adapter event handlers are attached once per instance here, unlike the discovery
            // handler that StartScanning attaches on each call.
            SetListeners();

            // On sign-in the stored badge name is republished and, if a badge id was saved, a
            // reconnect starts that can keep retrying for up to an hour. On sign-out the link is
            // torn down with Disconnect, which leaves the stored id in place.
            _userSession.IsSignedInEvents().Subscribe(async isSignedIn =>
            {
                if (isSignedIn)
                {
                    RestoreDeviceName();
                    Guid storedGuid = RestoreDeviceId();
                    // DisconnectDevice stores Guid.Empty, so after an explicit disconnect this
                    // automatic reconnect is skipped on the next sign-in.
                    if (storedGuid != Guid.Empty)
                    {
                        await ReConnectToDevice(storedGuid);
                    }
                }
                else
                {
                    await Disconnect();
                }
            });

            // CombineLatest emits only after all four sources have emitted once, then on any
            // change. When signed out or not Connected, the selector yields an empty observable
            // and Switch drops the previous alarm stream, so nothing is sent. Otherwise Switch
            // subscribes to the current alarm stream. Example: an alarm raised while
            // ConnectionLost sends nothing; when the state becomes Connected, the alarm stream is
            // subscribed again and its emissions are sent.
            _state
                .CombineLatest(
                    _userAlarm.CurrentAlarmState(),
                    _userAlarm.CurrentAlarmType(),
                    _userSession.IsSignedInEvents(),
                    (connectionState, alarmState, alarmType, isSignedIn) =>
                    {
                        if (!isSignedIn || connectionState != BadgeState.Connected)
                            return Observable.Empty<Model.OutgoingAlarm>();

                        return _userAlarm.currentAlarm;
                    })
                .Switch()
                .Subscribe((alarm) => {
                // A null alarm or a resolved one sends the reset command. The type checks below
                // are reached only for unresolved alarms, and a type not listed sends nothing.
                if (alarm == null || alarm?.State == Alarm.AlarmState.Resolved)
                {
                    ResolveAlarm();
                    return;
                }
                if (alarm?.Type == Alarm.AlarmType.Assistance)
                {
                    TriggerAssistanceAlarm();
                    return;
                }
                if (alarm?.Type == Alarm.AlarmType.Emergency)
                {
                    TriggerEmergencyAlarm();
                    return;
                }
                if (alarm?.Type == Alarm.AlarmType.ManDown)
                {
                    TriggerManDownAlarm();
                    return;
                }
            });

            // Profile changes rebuild the manual config with both manual alarms enabled. The
            // config is sent only when it differs from the stored one, and the stored copy is
            // updated first so SendConfig replays the new value.
            _notificationProfile.Current.DistinctUntilChanged().Subscribe(profile =>
            {
                var config = CreateConfigManual(true, profile, true, profile);
                if (config.Equals(this._manualConfig) == false)
                {
                    this._manualConfig = config;
                    SendConfigManual(_manualConfig);
                }
            });

            // Rebuilds the automatic config whenever a setting, the profile, the pre-alarm timer
            // or the absent flag changes. The selector discards the absent value itself. Only a
            // config that passes DistinctUntilChanged and differs from the stored one is sent. The
            // FallDetectionEnabled value arrives in the selector as noMoveEnabled.
            _userSettings.FallDetectionEnabled
                .CombineLatest(
                    _notificationProfile.Current,
                    _userSettings.NoMovementDetectionTime,
                    _userSettings.NoMovementSensitivity,
                    _userSettings.NonVerticalActive,
                    _preAlarmManDown.Current,
                    _absent.IsAbsent,
                    (noMoveEnabled, currentProfile, noMoveDetectionTime, noMoveSensitivity, nonVerticalEnabled, noMovePreAlarmTime, _) =>
                    {
                        return CreateConfigAutomatic(noMoveEnabled, currentProfile, noMoveDetectionTime, noMoveSensitivity, nonVerticalEnabled, noMovePreAlarmTime);
                    })
                .DistinctUntilChanged()
                .Subscribe((automaticConfigSettings) =>
                {
                    if (automaticConfigSettings.Equals(this._automaticConfig) == false)
                    {
                        this._automaticConfig = automaticConfigSettings;
                        SendConfigAutomatic(this._automaticConfig);
                    }
                });

            // Same pattern for double-tap: any input change rebuilds the config, the absent value
            // is ignored, and only a config unequal to the stored one is stored and sent.
            _userSettings.DoubleTapEnabled
                .CombineLatest(
                    _notificationProfile.Current,
                    _userSettings.DoubleTapSensitivity,
                    _absent.IsAbsent,
                    (doubletapEnabled, currentProfile, doubletapSensitivity, _) =>
                    {
                        return CreateConfigDoubleTap(doubletapEnabled, currentProfile, doubletapSensitivity);
                    })
                .Subscribe((doubletapConfigSettings) =>
                {
                    if (doubletapConfigSettings.Equals(this._doubletapConfig) == false)
                    {
                        this._doubletapConfig = doubletapConfigSettings;
                        SendConfigDoubleTap(this._doubletapConfig);
                    }
                });

            // The server link state is sent on each distinct change and remembered for replay by
            // SendConfig.
            _updateSender.UpdatesLostStatus.DistinctUntilChanged().Subscribe((lostStatus) =>
            {
                this._lostStatus = lostStatus;
                SendServerLink(this._lostStatus);
            });

            // The timer starts disabled and fires once; the discovery handler in StartScanning
            // enables it.
            _scanTimer.Enabled = false;
            _scanTimer.AutoReset = false;
            _scanTimer.Interval = 3000;
            _scanTimer.Elapsed += (s, e) =>
            {
                // The returned task is not awaited; the timer is disabled again after the stop is
                // requested.
                _adapter.StopScanningForDevicesAsync();
                _scanTimer.Enabled = false;
            };

            // Starts disabled and fires once; Connect enables it and disables it on success.
            _connectTimer.Enabled = false;
            _connectTimer.AutoReset = false;
            _connectTimer.Interval = 30000;
            _connectTimer.Elapsed += (s, e) =>
            {
                _connectTimer.Enabled = false;
                // Besides cancelling the connect attempt, DisconnectDevice clears the queue and
                // forgets the stored badge.
                DisconnectDevice();
            };
        }

        /// <summary>
        /// Returns the names of the badges found, or null when Bluetooth is off or turning off, or
        /// when nothing matched. Devices the OS already knows with the badge service are added
        /// first. A low-latency scan then runs until the 30 s adapter timeout, the caller's
        /// cancellation, or the 3 s timer armed by a matching discovery stops it.
        /// </summary>
        public async Task<List<string>> StartScanning(CancellationToken cancellationToken)
        {
            if (_bleController.State == BluetoothState.Off || _bleController.State == BluetoothState.TurningOff)
            {
                UserDialogs.Instance.ToastSafe(Strings.ble_adapter_disabled);
                return null;
            }

            Logger.D("BLE", "Scan for badge");

            // Clearing removes devices from an earlier scan, so ConnectToDevice cannot pick a
            // stale entry.
            _deviceList.Clear();
            // Upper bound on the scan when no badge is found to arm the 3 s timer.
            _adapter.ScanTimeout = 30000; //30 seconds
            _adapter.ScanMode = ScanMode.LowLatency;

            try
            {
                Guid badgeSeriviceGuid = Guid.Empty;
                Guid.TryParse(BADGE_UART_SERVICE_UUID, out badgeSeriviceGuid);
                Guid[] guids = new Guid[] { badgeSeriviceGuid };
                // Badges the OS reports as connected or paired with the service are listed even if
                // they are not advertising. If this query throws, the error is tracked and
                // scanning continues.
                var connectedDevices = _adapter.GetSystemConnectedOrPairedDevices(guids);
                foreach (var device in connectedDevices)
                {
                    if ((device.Name != null) && (device.Name.Contains(BADGE_STATIC_NAME)))
                    {
                        // Contains on the collection decides duplicates by the device objects'
                        // equality, not by name.
                        if (!_deviceList.Contains(device))
                            _deviceList.Add(device);
                    }
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }

            // Matching devices are added without duplicates, and each match enables the 3 s stop
            // timer.
            _adapter.DeviceDiscovered += (s, a) =>
            {
                var device = a.Device;
                if ((device.Name != null) && (device.Name.Contains(BADGE_STATIC_NAME)))
                {
                    if (!_deviceList.Contains(device))
                        _deviceList.Add(device);
                    _scanTimer.Enabled = true;
                }
            };

            //Start
            _state.OnNext(BadgeState.Scanning);

            // The arguments are no service filter, no device filter, duplicates not reported, and
            // the caller's token. The await returns once the scan is stopped, times out or is
            // cancelled.
            await _adapter.StartScanningForDevicesAsync(null, null, false, cancellationToken);
            await _adapter.StopScanningForDevicesAsync();

            // The state goes back to Disconnected whether or not a badge was found; connecting is
            // a separate call.
            _state.OnNext(BadgeState.Disconnected);

            // Names are returned in discovery order. Two badges with the same name would both
            // appear, and ConnectToDevice picks the first.
            if (_deviceList.Count > 0)
                return _deviceList.Select(p => p.Name).ToList();
            return null;
        }

        /// <summary>
        /// Connects by name to a badge from the last scan. The order matters: the state becomes
        /// Connected before SendName and SendConfig because AddMessage drops messages in other
        /// states. The id and name are stored so sign-in can reconnect later. Any failure,
        /// including an unknown name, ends in Disconnect and false.
        /// </summary>
        public async Task<bool> ConnectToDevice(string deviceName)
        {
            var device = _deviceList.FirstOrDefault(x => x.Name == deviceName);
            if (device != null)
            {
                if (await Connect(device))
                {
                    if (await StartReadingAsync(_currentDevice))
                    {
                        _state.OnNext(BadgeState.Connected);
                        StoreDeviceId(_currentDevice.Id);
                        StoreDeviceName(_currentDevice.Name);
                        SendName(_userSession.Username);
                        SendConfig();
                        return true;
                    }
                }
            }
            await Disconnect();
            return false;
        }

        /// <summary>
        /// Reconnects to a stored badge id and, on success, repeats the same post-connect steps as
        /// ConnectToDevice. ConnectionLost is published first, so AddMessage still queues messages
        /// added while reconnecting.
        /// </summary>
        public async Task<bool> ReConnectToDevice(Guid guid)
        {
            _state.OnNext(BadgeState.ConnectionLost);

            if (await ReConnect(guid))
            {
                if (await StartReadingAsync(_currentDevice))
                {
                    _state.OnNext(BadgeState.Connected);
                    StoreDeviceId(_currentDevice.Id);
                    StoreDeviceName(_currentDevice.Name);
                    SendName(_userSession.Username);
                    SendConfig();
                    return true;
                }
            }
            await Disconnect();
            return false;
        }

        /// <summary>
        /// Retries ConnectToKnownDeviceAsync until it succeeds, _cts is cancelled, or 3600 s have
        /// passed on the injected clock. Failed attempts are discarded and retried straight away,
        /// with no delay between them.
        /// </summary>
        public async Task<bool> ReConnect(Guid guid)
        {
            // Elapsed time is measured from this start; at the first check it is about 0 and _cts
            // is fresh, so the first attempt runs.
            DateTimeOffset startTime = _clock.UtcNow;
            double elapsedTime = (_clock.UtcNow - startTime).TotalSeconds;
            _cts = new CancellationTokenSource();
            while (elapsedTime < 3600 && !_cts.IsCancellationRequested)
            {
                try
                {
                    var connectParams = new ConnectParameters(forceBleTransport: true, isAutoConnect: true);
                    // Assigning here makes the connected device available to StartReadingAsync and
                    // Disconnect.
                    _currentDevice = await _adapter.ConnectToKnownDeviceAsync(guid, connectParams, _cts.Token);
                    elapsedTime = (_clock.UtcNow - startTime).TotalSeconds;
                    return true;
                }
                catch (Exception ex)
                {
                }
                elapsedTime = (_clock.UtcNow - startTime).TotalSeconds;
            }
            return false;
        }

        /// <summary>
        /// Makes up to 15 attempts, 500 ms apart, to connect to a scanned device. The 30 s connect
        /// timer runs alongside: when it fires, DisconnectDevice cancels _cts and the loop's
        /// cancellation check ends the retries. Returns true on the first successful attempt, after
        /// stopping the timer.
        /// </summary>
        public async Task<bool> Connect(IDevice device)
        {
            _state.OnNext(BadgeState.Connecting);
            _cts = new CancellationTokenSource();
            _connectTimer.Enabled = true;
            int loop = 15;
            while (loop-- > 0 && !_cts.IsCancellationRequested)
            {
                try
                {
                    var connectParams = new ConnectParameters(forceBleTransport: true, isAutoConnect: true);
                    // Set before the attempt, so Disconnect can target the device even if this
                    // attempt fails.
                    _currentDevice = device;
                    await _adapter.ConnectToDeviceAsync(_currentDevice, connectParams, _cts.Token);
                    _connectTimer.Enabled = false;
                    return true;
                }
                catch (Exception ex)
                {
                    //TaskCanceledException: System.Threading.Tasks.TaskCanceledException: A task was canceled. This can be caught.
                    if (!(ex is TaskCanceledException))
                    {
                        // Cancellation from _cts or the connect timer is expected and is not
                        // reported; other errors go to crash tracking before the next attempt.
                        Crashes.TrackError(ex);
                    }
                }
                // Trace: 15 failing attempts with 500 ms pauses give at least 7.5 s of waiting
                // before false is returned, unless the 30 s timer cancels first.
                await Task.Delay(500);
            }
            return false;
        }

        /// <summary>
        /// Full disconnect. It cancels any connect or reconnect in progress, stops the connect
        /// timer, drops queued messages and clears the stored badge id and name, so the next
        /// sign-in does not reconnect. The result is Disconnect's result.
        /// </summary>
        public async Task<bool> DisconnectDevice()
        {
            // Cancel transmitting data
            _cts?.Cancel();

            // Cancel connect timer
            _connectTimer.Enabled = false;

            // Only queued messages are dropped; a message already taken by the transmit loop is
            // not in the list.
            DeleteAllMessages();
            StoreDeviceId(Guid.Empty);
            StoreDeviceName(string.Empty);
            return await Disconnect();
        }

        /// <summary>
        /// Stops notifications, publishes Disconnecting and asks the adapter to disconnect. In all
        /// cases it then disposes the device and publishes Disconnected. Returns true only when no
        /// step before the finally block threw; errors are logged.
        /// </summary>
        public async Task<bool> Disconnect()
        {
            bool returnValue = false;
            try
            {
                //If the <Notification Enable> is not stopped, Android 8+ users will not be able to start the connection again.
                if (_txCharacteristic != null)
                {
                    // Skipped when StartReadingAsync never obtained the characteristic.
                    await _txCharacteristic.StopUpdatesAsync();
                }

                _state.OnNext(BadgeState.Disconnecting);

                // Diconnect from device
                await _adapter.DisconnectDeviceAsync(_currentDevice);

                returnValue = true;
            }
            catch (Exception ex)
            {
                Logger.D("BLE", "Badge disconnect exception: " + ex.Message);
            }
            finally
            {
                //Clean up resources
                _currentDevice?.Dispose();

                // Published from finally, so callers see Disconnected even when the disconnect
                // threw.
                _state.OnNext(BadgeState.Disconnected);
            }
            return returnValue;
        }

        /// <summary>
        /// Persists the name in settings and publishes it; an empty string is stored when the badge
        /// is forgotten.
        /// </summary>
        private void StoreDeviceName(string badgeName)
        {
            _settings.BadgeName = badgeName;
            _connectedDeviceName.OnNext(badgeName);
        }

        /// <summary>
        /// Publishes the stored name after sign-in; the constructor does not use the return value.
        /// </summary>
        private string RestoreDeviceName()
        {
            string badgeName = _settings.BadgeName;
            _connectedDeviceName.OnNext(badgeName);
            return badgeName;
        }

        /// <summary>
        /// Persisted so the sign-in subscription can reconnect; Guid.Empty means no badge.
        /// </summary>
        private void StoreDeviceId(Guid guid)
        {
            _settings.BadgeGuid = guid;
        }

        private Guid RestoreDeviceId()
        {
            return _settings.BadgeGuid;
        }

        /// <summary>
        /// Finds the badge service by id, fetches both characteristics, hooks the notification
        /// handler, starts notifications, then reads the current value once and decodes it like a
        /// notification. Returns false if the device is null, the service or a characteristic is
        /// missing, or any step throws. Service discovery uses the token of the current _cts, so
        /// DisconnectDevice can cancel it.
        /// </summary>
        private async Task<bool> StartReadingAsync(IDevice device)
        {
            if (device != null)
            {
                try
                {
                    // first get a service directly from the connected device...
                    var services = await device.GetServicesAsync(_cts.Token);
                    // Matching is by string and relies on the lowercase form that Guid.ToString()
                    // produces.
                    var service = services.FirstOrDefault(x => x.Id.ToString().Equals(BADGE_UART_SERVICE_UUID));
                    if (service != null)
                    {
                        Logger.D("BLE", "service ok");
                        _rxCharacteristic = await service.GetCharacteristicAsync(Guid.Parse(BADGE_CHARACTERISTIC_RX_UUID));
                        _txCharacteristic = await service.GetCharacteristicAsync(Guid.Parse(BADGE_CHARACTERISTIC_TX_UUID));
                        if ((_rxCharacteristic != null) && (_txCharacteristic != null))
                        {
                            // Each notification payload is decoded on its own by BLECodec and
                            // passed to HandleFrame, which ignores a null result.
                            _txCharacteristic.ValueUpdated += (o, args) =>
                            {
                                var bytes = args.Characteristic.Value;
                                HandleFrame(BLECodec.DecodeFrame(bytes));
                            };
                            await _txCharacteristic.StartUpdatesAsync();
                            byte[] initialData = await _txCharacteristic.ReadAsync();
                            HandleFrame(BLECodec.DecodeFrame(initialData));
                            Logger.D("BLE", "Services and characteristics read succes");
                            return true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.D("BLE", "Services and characteristics exeception " + ex.Message);
                }
            }
            return false;
        }

        /// <summary>
        /// Attaches the adapter and controller event handlers. State, advertisement and
        /// scan-timeout events are only logged; connection loss starts a reconnect; connect and
        /// disconnect events update _state directly.
        /// </summary>
        private void SetListeners()
        {
            _bleController.StateChanged += (s, e) =>
            {
                Logger.D("BLE EVENT", "Controller state change. Old state: " + e.OldState.ToString() + " New state: " + e.NewState.ToString());
            };
            _adapter.DeviceAdvertised += (s, e) =>
            {
                Logger.D("BLE EVENT", "Adapter Advertised: " + e.Device.Name);
            };

            _adapter.ScanTimeoutElapsed += (s, e) =>
            {
                Logger.D("BLE EVENT", "Adapter ScanTimeoutElapsed: " + e.ToString());
            };

            _adapter.DeviceConnectionLost += (s, e) =>
            {
                Logger.D("BLE EVENT", "Adapter ConnectionLost: " + e.ErrorMessage);

                // Publishing ConnectionLost keeps AddMessage accepting messages while the
                // reconnect runs.
                _state.OnNext(BadgeState.ConnectionLost);
                
                // Stopping updates is requested without awaiting it, before the reconnect starts.
                _txCharacteristic?.StopUpdatesAsync();
                try
                {
                    // ReConnectToDevice is started without awaiting, so this handler returns at
                    // once while the reconnect keeps retrying for up to an hour.
                    ReConnectToDevice(e.Device.Id);
                }
                catch (AggregateException ex)
                {
                    Logger.D("BLE", "exception: " + ex.Message);
                }
            };

            _adapter.DeviceDisconnected += (s, e) =>
            {
                Logger.D("BLE EVENT", "Adapter DeviceDisconnected: " + e.Device.Name);

                // Sets the state from the adapter event, whether or not Disconnect is running.
                _state.OnNext(BadgeState.Disconnected);
            };

            _adapter.DeviceConnected += (s, e) =>
            {
                Logger.D("BLE EVENT", "Adapter DeviceConnected: " + e.Device.Name);
                // Sets Connected from the adapter event, separately from the Connected that
                // ConnectToDevice and ReConnectToDevice publish after reading services.
                _state.OnNext(BadgeState.Connected);
            };
        }

        /// <summary>
        /// Dispatches a decoded frame. Indications from the badge are acted on and then answered
        /// with a response carrying the same id and a success flag. Confirmations acknowledge the
        /// message in flight and let the transmit loop continue. A null frame or any other message
        /// type is ignored.
        /// </summary>
        private void HandleFrame(IMessageType msg)
        {
            if (msg != null)
            {
                switch (msg.Type)
                {
                    case MESSAGE_TYPE.IndicationMessage:
                        {
                            var msgIndication = (msg as BtMessages.IndicationMessage);
                            // Stays true for every listed command, including ShutDown, which does
                            // nothing; only a command that falls to the default case is answered
                            // as failed.
                            bool succeeded = true;
                            switch (msgIndication.Command)
                            {
                                // Alarms raised or reset on the badge are passed on to UserAlarm.
                                case BtMessages.IndicationMessageBase.MessageCommand.ManualEmergencyAlarm:
                                    _userAlarm.TriggerEmergencyAlarm();
                                    break;
                                case BtMessages.IndicationMessageBase.MessageCommand.ManualAssistanceAlarm:
                                    _userAlarm.TriggerAssistanceAlarm();
                                    break;
                                case BtMessages.IndicationMessageBase.MessageCommand.ManDownAlarm:
                                    _userAlarm.TriggerManDownAlarm(true);
                                    break;
                                case BtMessages.IndicationMessageBase.MessageCommand.ResetAllAlarms:
                                    _userAlarm.ResolveAlarm();
                                    break;
                                // Example: a status with InStorageRack and InAlarm both set starts
                                // a disconnect and keeps the alarm; a status with neither set only
                                // resolves the alarm. DisconnectDevice is started without
                                // awaiting.
                                case BtMessages.IndicationMessageBase.MessageCommand.InChargeRack:
                                    if (msgIndication.BadgeStatus.InStorageRack)
                                    {
                                        DisconnectDevice();
                                    }
                                    if (msgIndication.BadgeStatus.InAlarm)
                                    {
                                        break;
                                    }
                                    _userAlarm.ResolveAlarm();
                                    break;
                                // NotifyServer is not awaited, so the response to the badge
                                // reports success before the server call finishes or fails.
                                case BtMessages.IndicationMessageBase.MessageCommand.ValidateServerConnection:
                                    NotifyServer();
                                    break;
                                case BtMessages.IndicationMessageBase.MessageCommand.ShutDown:
                                    break;
                                default:
                                    Logger.D("BLE", String.Format("Handle Indication NotImplemented: {0}", msgIndication.Command));
                                    succeeded = false;
                                    break;
                            }
                            // The response goes through AddMessage, so it is dropped unless the
                            // state is Connected or ConnectionLost.
                            SendIndicationResonseMessage(msgIndication.Id, succeeded);
                        }
                        break;

                    case MESSAGE_TYPE.ConfirmationMessage:
                        {
                            var msgConfirm = (msg as BtMessages.ConfirmationMessage);
                            Logger.D("BLE", "Ack  Id: " + msg.Id.ToString());
                            // RemoveMessageId releases the transmit loop only if this id matches
                            // the message in flight; other ids are ignored.
                            RemoveMessageId(msgConfirm.Id);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Sends the push token to the API. An ApiException is shown to the user; other exceptions
        /// stay in the returned task, which HandleFrame does not await.
        /// </summary>
        private async Task NotifyServer()
        {
            try
            {
                string token = this._pushToken.GetToken();
                await this._api.BadgeNotification(token);
            }
            catch (Common.ApiException ex)
            {
                Utility.Utility.ShowApiError(ex);
            }
        }

        // Public methods
        public void ImageDownloadStart()
        {
            // Announces an image transfer; ImageDownloadData chunks queued after it follow in FIFO
            // order. The request records the current absent flag when it is built.
            var message = new BtMessages.RequestMessage(BtMessages.RequestMessageBase.MessageCommand.ImageDownload, BtMessages.RequestMessageBase.AlertPattern.P0, BtMessages.RequestMessageBase.Intensity.high, _absent.CurrentAbsent, new BtMessages.InfoField());
            AddMessage(message);
        }

        public void ImageDownloadData(byte[] data)
        {
            // Two fixed bytes are placed ahead of the chunk: a chunk {A, B, C} is sent as {0x00,
            // 0x11, A, B, C}.
            var tempData = data.ToList();
            tempData.Insert(0, 0x00);
            tempData.Insert(1, 0x11);
            var message = new BtMessages.RequestMessage(BtMessages.RequestMessageBase.MessageCommand.ImageDownloadData, BtMessages.RequestMessageBase.AlertPattern.P0, BtMessages.RequestMessageBase.Intensity.high, _absent.CurrentAbsent, new BtMessages.InfoField(tempData.ToArray()));
            AddMessage(message);
        }

        public void FontDownloadStart()
        {
            // Start marker for a font transfer; the data messages from FontDownloadData are meant
            // to be queued after it.
            var message = new BtMessages.RequestMessage(BtMessages.RequestMessageBase.MessageCommand.FontDownloadStart, BtMessages.RequestMessageBase.AlertPattern.P0, BtMessages.RequestMessageBase.Intensity.high, _absent.CurrentAbsent, new BtMessages.InfoField());
            AddMessage(message);
        }

        public void FontDownloadData(byte[] data)
        {
            // Same two-byte prefix as the image chunks.
            var tempData = data.ToList();
            tempData.Insert(0, 0x00);
            tempData.Insert(1, 0x11);
            var message = new BtMessages.RequestMessage(BtMessages.RequestMessageBase.MessageCommand.FontDownload, BtMessages.RequestMessageBase.AlertPattern.P0, BtMessages.RequestMessageBase.Intensity.high, _absent.CurrentAbsent, new BtMessages.InfoField(tempData.ToArray()));
            AddMessage(message);
        }

        public void FirmwareDownloadStart(byte[] data)
        {
            // Unlike font and image chunks, the firmware header and data bytes are passed through
            // without a prefix.
            var message = new BtMessages.RequestMessage(BtMessages.RequestMessageBase.MessageCommand.FirmwareHeader, BtMessages.RequestMessageBase.AlertPattern.P0, BtMessages.RequestMessageBase.Intensity.high, _absent.CurrentAbsent, new BtMessages.InfoField(data));
            AddMessage(message);
        }

        public void FirmwareDownloadData(byte[] data)
        {
            var message = new BtMessages.RequestMessage(BtMessages.RequestMessageBase.MessageCommand.Firmware, BtMessages.RequestMessageBase.AlertPattern.P0, BtMessages.RequestMessageBase.Intensity.high, _absent.CurrentAbsent, new BtMessages.InfoField(data));
            AddMessage(message);
        }

        /// <summary>
        /// Answers a badge indication using its own id. Once this is sent, OnTransmitEvent releases
        /// the transmit loop, because no confirmation is awaited for responses.
        /// </summary>
        private void SendIndicationResonseMessage(byte messageId, bool succeeded)
        {
            var message = new BtMessages.ResponseMessage(messageId, succeeded, false);
            Logger.D("BLE", "Send Id: " + message.Id.ToString() + " - IndRsp");

            AddMessage(message);
        }

        //Profile
        public void SendName(string name)
        {
            // Sent after each successful connect, so the badge receives the signed-in username.
            var message = new BtMessages.RequestMessage(BtMessages.RequestMessageBase.MessageCommand.SetUserName, BtMessages.RequestMessageBase.AlertPattern.P0, BtMessages.RequestMessageBase.Intensity.high, _absent.CurrentAbsent, new BtMessages.InfoField(name));
            AddMessage(message);
        }

        public void TriggerEmergencyAlarm()
        {
            // Queued alarm commands are removed first, so only the latest alarm command waits in
            // the queue; a command already in flight is not affected.
            RemoveAlarmMessages();
            var message = new BtMessages.RequestMessage(BtMessages.RequestMessageBase.MessageCommand.ManualEmergencyAlarm, BtMessages.RequestMessageBase.AlertPattern.P0, BtMessages.RequestMessageBase.Intensity.high, _absent.CurrentAbsent, new BtMessages.InfoField());
            AddMessage(message);
        }

        public void TriggerAssistanceAlarm()
        {
            RemoveAlarmMessages();
            var message = new BtMessages.RequestMessage(BtMessages.RequestMessageBase.MessageCommand.ManualAssistanceAlarm, BtMessages.RequestMessageBase.AlertPattern.P0, BtMessages.RequestMessageBase.Intensity.high, _absent.CurrentAbsent, new BtMessages.InfoField());
            AddMessage(message);
        }

        public void TriggerManDownAlarm()
        {
            RemoveAlarmMessages();
            var message = new BtMessages.RequestMessage(BtMessages.RequestMessageBase.MessageCommand.ManDownAlarm, BtMessages.RequestMessageBase.AlertPattern.P0, BtMessages.RequestMessageBase.Intensity.high, _absent.CurrentAbsent, new BtMessages.InfoField());
            AddMessage(message);
        }

        /// <summary>
        /// Sends the reset command after clearing queued alarm commands, so a reset is not followed
        /// by an older alarm that was still queued.
        /// </summary>
        public void ResolveAlarm()
        {
            RemoveAlarmMessages();
            var message = new BtMessages.RequestMessage(BtMessages.RequestMessageBase.MessageCommand.ResetActiveAlarm, BtMessages.RequestMessageBase.AlertPattern.P0, BtMessages.RequestMessageBase.Intensity.high, _absent.CurrentAbsent, new BtMessages.InfoField());
            AddMessage(message);
        }

        /// <summary>
        /// Private-session start and stop requests are queued like any other request, with no
        /// special handling.
        /// </summary>
        public void EnablePrivateSession()
        {
            var message = new BtMessages.RequestMessage(BtMessages.RequestMessageBase.MessageCommand.PrivateSessionStart, BtMessages.RequestMessageBase.AlertPattern.P0, BtMessages.RequestMessageBase.Intensity.high, _absent.CurrentAbsent, new BtMessages.InfoField());
            AddMessage(message);
        }

        public void DisablePrivateSession()
        {
            var message = new BtMessages.RequestMessage(BtMessages.RequestMessageBase.MessageCommand.PrivateSessionStop, BtMessages.RequestMessageBase.AlertPattern.P0, BtMessages.RequestMessageBase.Intensity.high, _absent.CurrentAbsent, new BtMessages.InfoField());
            AddMessage(message);
        }

        /// <summary>
        /// Maps the lost flag to one of two commands: true sends ServerlinkLost, false sends
        /// ServerlinkRestored.
        /// </summary>
        public void SendServerLink(bool lostState)
        {
            if (lostState)
            {
                LinkguardLost();
            }
            else
            {
                LinkguardFound();
            }
        }

        public void LinkguardLost()
        {
            var message = new BtMessages.RequestMessage(BtMessages.RequestMessageBase.MessageCommand.ServerlinkLost, BtMessages.RequestMessageBase.AlertPattern.P0, BtMessages.RequestMessageBase.Intensity.high, _absent.CurrentAbsent, new BtMessages.InfoField());
            AddMessage(message);
        }

        public void LinkguardFound()
        {
            var message = new BtMessages.RequestMessage(BtMessages.RequestMessageBase.MessageCommand.ServerlinkRestored, BtMessages.RequestMessageBase.AlertPattern.P0, BtMessages.RequestMessageBase.Intensity.high, _absent.CurrentAbsent, new BtMessages.InfoField());
            AddMessage(message);
        }

        public void SendConfig()
        {
            // We only send what we know
            SendConfigManual(_manualConfig);
            // Null configs are skipped by the Send methods. The server link is sent with the
            // stored flag, which is false until UpdatesLostStatus emits.
            SendConfigAutomatic(_automaticConfig);
            SendConfigDoubleTap(_doubletapConfig);
            SendServerLink(_lostStatus);
        }

        BtMessages.ConfigManual CreateConfigManual(bool emergencyAlarmEnabled, NotificationProfile.Profile emergencyAlarmProfile, bool assistanceAlarmEnabled, NotificationProfile.Profile assistanceAlarmProfile)
        {
            // Vibration is on for the NORMAL and LOUD profiles and off for the others.
            var emergencyAlarmVibrationEnabled = emergencyAlarmProfile == NotificationProfile.Profile.NORMAL || emergencyAlarmProfile == NotificationProfile.Profile.LOUD;
            var assistanceAlarmVibrationEnabled = emergencyAlarmProfile == NotificationProfile.Profile.NORMAL || emergencyAlarmProfile == NotificationProfile.Profile.LOUD;

            var config = new BtMessages.ConfigManual(emergencyAlarmEnabled, emergencyAlarmVibrationEnabled, assistanceAlarmEnabled, assistanceAlarmVibrationEnabled);
            return config;
        }

        public void SendConfigManual(BtMessages.ConfigManual manualConfig)
        {
            // Null means no config has been built yet, so nothing is queued.
            if (manualConfig == null)
                return;
            var message = new BtMessages.RequestMessage(BtMessages.RequestMessageBase.MessageCommand.ConfigurationManual, BtMessages.RequestMessageBase.AlertPattern.P0, BtMessages.RequestMessageBase.Intensity.high, _absent.CurrentAbsent, manualConfig);
            AddMessage(message);
        }

        /// <summary>
        /// Converts setting enums to the automatic config's raw values. Example: enabled true,
        /// profile LOUD, Sixty, High, Enabled and Fifteen give no-movement enabled with vibration,
        /// detection 60, sensitivity 2, non-vertical true, and pre-alarm enabled with vibration
        /// time 30 and pre-alarm time 15.
        /// </summary>
        BtMessages.ConfigAutomatic CreateConfigAutomatic(bool noMoveAlarmEnabled, NotificationProfile.Profile profile, ENoMovementDetectionTime noMovemDetectionTime, ENoMovementSensitivity noMovementSensitivity, ENoMovementNotVerticalActive noMovementNotVerticalActive, ENoMovementPreAlarmTimer noMovementPreAlarmTimer)
        {
            var noMoveAlamVibrationEnabled = profile == NotificationProfile.Profile.NORMAL || profile == NotificationProfile.Profile.LOUD;
            ushort noMoveAlarmDetectionTime = 0;
            // Unlisted values fall back to 180, the same as OneHundredEighty.
            switch (noMovemDetectionTime)
            {
                case ENoMovementDetectionTime.Sixty:
                    noMoveAlarmDetectionTime = 60; break;
                case ENoMovementDetectionTime.OneHundredTwenty:
                    noMoveAlarmDetectionTime = 120; break;
                case ENoMovementDetectionTime.OneHundredEighty:
                    noMoveAlarmDetectionTime = 180; break;
                default:
                    noMoveAlarmDetectionTime = 180; break;
            }
            byte sensitivity = 0;
            // Higher sensitivity maps to a smaller number: Low 5, Normal 3, High 2; unlisted
            // values use 3.
            switch (noMovementSensitivity)
            {
                case ENoMovementSensitivity.Low:
                    sensitivity = 5; break;
                case ENoMovementSensitivity.Normal:
                    sensitivity = 3; break;
                case ENoMovementSensitivity.High:
                    sensitivity = 2; break;
                default:
                    sensitivity = 3; break;
            }
            // == binds tighter than &, so this is the setting check AND the no-movement flag; the
            // non-vertical check is off whenever no-movement is off.
            var nonMove = noMovementNotVerticalActive == ENoMovementNotVerticalActive.Enabled & noMoveAlarmEnabled;

            // The pre-alarm follows the profile's vibration flag rather than a separate setting.
            var preAlarmEnabled = noMoveAlamVibrationEnabled;
            // Fixed value; no setting feeds it.
            byte preAlarmVibrationTime = 30;
            ushort preAlarmDetectionTime = 0;
            // Fifteen, Thirty and Sixty map to 15, 30 and 60; unlisted values use 30.
            switch (noMovementPreAlarmTimer)
            {
                case ENoMovementPreAlarmTimer.Fifteen:
                    preAlarmDetectionTime = 15; break;
                case ENoMovementPreAlarmTimer.Thirty:
                    preAlarmDetectionTime = 30; break;
                case ENoMovementPreAlarmTimer.Sixty:
                    preAlarmDetectionTime = 60; break;
                default:
                    preAlarmDetectionTime = 30; break;
            }

            var config = new BtMessages.ConfigAutomatic(noMoveAlarmEnabled, noMoveAlamVibrationEnabled, noMoveAlarmDetectionTime, sensitivity, nonMove, preAlarmEnabled, preAlarmVibrationTime, preAlarmDetectionTime);

            return config;
        }

        public void SendConfigAutomatic(BtMessages.ConfigAutomatic automaticConfig)
        {
            if (automaticConfig == null)
                return;
            var message = new BtMessages.RequestMessage(BtMessages.RequestMessageBase.MessageCommand.ConfigurationAutomatic, BtMessages.RequestMessageBase.AlertPattern.P0, BtMessages.RequestMessageBase.Intensity.high, _absent.CurrentAbsent, automaticConfig);
            AddMessage(message);
        }

        /// <summary>
        /// Vibration follows the profile, as in the other configs. Lower sensitivity gives a higher
        /// threshold: Low 75, Normal 50, High 25, and unlisted values 40. The 375 argument is
        /// fixed, and a double tap is configured to raise the manual emergency alarm.
        /// </summary>
        public BtMessages.ConfigDoubleTap CreateConfigDoubleTap(bool doubletapEnabled, NotificationProfile.Profile profile, EDoubleTapSensitivity doubleTapSensitivity)
        {
            bool vibrationEnabled = profile == NotificationProfile.Profile.NORMAL || profile == NotificationProfile.Profile.LOUD;
            
            byte doubletapThreshold = 0;
            switch (doubleTapSensitivity)
            {
                case EDoubleTapSensitivity.Low:
                    doubletapThreshold = 75; break;
                case EDoubleTapSensitivity.Normal:
                    doubletapThreshold = 50; break;
                case EDoubleTapSensitivity.High:
                    doubletapThreshold = 25; break;
                default:
                    doubletapThreshold = 40; break;
            }

            var config = new BtMessages.ConfigDoubleTap(doubletapEnabled, vibrationEnabled, 375, doubletapThreshold, BtMessages.ConfigDoubleTap.AlarmTypeOfAlarm.ManualEmergencyAlarm);
            return config;
        }

        public void SendConfigDoubleTap(BtMessages.ConfigDoubleTap doubletapConfig)
        {
            if (doubletapConfig == null)
                return;
            var message = new BtMessages.RequestMessage(BtMessages.RequestMessageBase.MessageCommand.ConfigurationDoubleTap, BtMessages.RequestMessageBase.AlertPattern.P0, BtMessages.RequestMessageBase.Intensity.high, _absent.CurrentAbsent, doubletapConfig);
            AddMessage(message);
        }

        /// <summary>
        /// Removes queued reset and alarm commands so that a new alarm state replaces an older one
        /// still waiting. PendingMessage.Stop stops the removed messages and marks them as
        /// delivered.
        /// </summary>
        public void RemoveAlarmMessages()
        {
            RemoveMessageType(BtMessages.RequestMessageBase.MessageCommand.ResetActiveAlarm);
            RemoveMessageType(BtMessages.RequestMessageBase.MessageCommand.ManualEmergencyAlarm);
            RemoveMessageType(BtMessages.RequestMessageBase.MessageCommand.ManualAssistanceAlarm);
            RemoveMessageType(BtMessages.RequestMessageBase.MessageCommand.ManDownAlarm);
        }

        /// <summary>
        /// Reentrancy flag for SendMessage: while one send is writing, another call returns without
        /// sending and leaves that message to its retry timer.
        /// </summary>
        bool sending = false;

        /// <summary>
        /// Encodes the message into one frame, splits it into 20-byte chunks and writes them in
        /// order, blocking on each write with a 5 s limit. If a write times out, the remaining
        /// chunks are skipped. Nothing is written when encoding returns null or no write
        /// characteristic is known.
        /// </summary>
        void SendMessage(IMessageType message)
        {
            if (sending)
            {
                return;
            }

            sending = true;
            List<byte> encoded = BLECodec.EncodeFrame(message);
            if (encoded != null && _rxCharacteristic != null)
            {
                // Example: a 45-byte frame gives 45 / 20 = 2 full chunks with a remainder of 5, so
                // frameCount becomes 3 and the chunk sizes are 20, 20 and 5.
                int frameCount = encoded.Count / 20;
                bool hasExtraFrame = false;
                if ((encoded.Count % 20) != 0)
                {
                    frameCount += 1;
                    hasExtraFrame = true;
                }
                int start = 0;
                for (int i = 0; i < frameCount; i++)
                {
                    int frameSize = 20;
                    if (hasExtraFrame && (i + 1) == frameCount)
                    {
                        frameSize = encoded.Count - start;
                    }
                    byte[] tempMessage = new byte[frameSize];
                    // The list is copied to an array for each chunk, and only frameSize bytes from
                    // start are taken.
                    Array.Copy(encoded.ToArray(), start, tempMessage, 0, frameSize);

                    // The token source cancels itself after 5 seconds, which bounds a write that
                    // never completes.
                    CancellationTokenSource ctsWrite = new CancellationTokenSource(TimeSpan.FromSeconds(5));
                    CancellationToken ctWrite = ctsWrite.Token;
                    // Wait blocks the calling thread, either the transmit loop or a retry timer
                    // thread, until the write finishes, fails or is cancelled; write errors are
                    // logged and swallowed.
                    Task.Run(async () =>
                               {
                                   try
                                   {
                                       await _rxCharacteristic.WriteAsync(tempMessage, ctWrite);
                                   }
                                   catch (Exception ex)
                                   {
                                       Logger.D("BLE", "Transmit data error");
                                   }
                               }).Wait();
                    // Because exceptions are caught inside the task, the token is checked to learn
                    // whether the 5 s limit was reached.
                    bool cancellationRequested = ctWrite.IsCancellationRequested; //If Write deadlock then cts requested
                    ctsWrite.Dispose();
                    if (cancellationRequested)
                        break;

                    // Advances past the chunk just written.
                    start = start + tempMessage.Length;
                }
            }
            sending = false;
        }

        // Message Timer
        private void PendingMessage_OnTransmitEvent(object sender, IMessageType e)
        {
            // Runs from PendingMessage.Start on the transmit loop after that loop has set
            // pendingMessage, so the logged id is the message being sent.
            Logger.D("BLE", string.Format("Send Id: {0}", pendingMessage.Message.Id.ToString()));
            SendMessage(e);
            // Responses get no confirmation, so the transmit loop is released right after the send
            // instead of waiting for the retry timer to give up.
            if (e.Type == MESSAGE_TYPE.ResponseMessage)
            {
                RemoveMessageId(e.Id);
            }
        }

        private void PendingMessage_OnReTransmitEvent(object sender, IMessageType e)
        {
            // Called from the retry timer's thread every 5 s until the message is confirmed or
            // fails.
            Logger.D("BLE", string.Format("Send Id: {0} - Retry", pendingMessage.Message.Id.ToString()));
            SendMessage(e);
        }

        private void PendingMessage_OnTransmitFailedEvent(object sender, IMessageType e)
        {
            // Releases the transmit loop after the last retry, provided the id matches the message
            // in flight.
            byte id = e.Id;
            RemoveMessageId(id);
        }

        /// <summary>
        /// Tracks delivery of one queued message. Start sends it and starts a repeating 5 s timer,
        /// each tick resends it, and the last tick reports failure. The owner learns the outcome
        /// through the three events and reads State after Stop.
        /// </summary>
        class PendingMessage
        {
            public enum EDelivery
            {
                Initiated, DeliveryInProgress, DeliveryFailed, DeliverySucces
            }

            public event EventHandler<IMessageType> OnTransmitEvent;
            public event EventHandler<IMessageType> OnReTransmitEvent;
            public event EventHandler<IMessageType> OnTransmitFailedEvent;

            /// <summary>
            /// System.Timers.Timer repeats by default, so Elapsed fires every 5 s until Stop.
            /// </summary>
            private readonly System.Timers.Timer _messageTimer;
            public IMessageType Message { get; }
            public EDelivery State;
            /// <summary>
            /// Trace: the message is sent at Start (0 s), resent at 5, 10 and 15 s as retries drops
            /// to 3, 2 and 1, and reported failed at 20 s when it reaches 0, for four sends in
            /// total.
            /// </summary>
            private int retries = 4;

            public PendingMessage(IMessageType message)
            {
                State = EDelivery.Initiated;
                Message = message;
                _messageTimer = new System.Timers.Timer();
                _messageTimer.Interval = 5000;
                _messageTimer.Elapsed += HandleOnElapsed;
            }

            /// <summary>
            /// The events are invoked without a null check, so handlers must be attached before
            /// Start, as AddMessage does. The first send happens synchronously, before the timer
            /// starts.
            /// </summary>
            public void Start()
            {
                State = EDelivery.DeliveryInProgress;
                OnTransmitEvent.Invoke(this, this.Message);
                _messageTimer.Start();
            }

            /// <summary>
            /// Any stop not preceded by a failure marks the message delivered, including removal by
            /// RemoveMessageType. The timer is disposed here.
            /// </summary>
            public void Stop()
            {
                _messageTimer.Stop();
                _messageTimer.Dispose();

                if (this.State != EDelivery.DeliveryFailed)
                {
                    this.State = EDelivery.DeliverySucces;
                }
            }

            private void HandleOnElapsed(object sender, System.Timers.ElapsedEventArgs e)
            {
                retries--;

                if (retries == 0)
                {
                    // The failure event releases the transmit loop through RemoveMessageId; the
                    // state is then set and the timer stopped.
                    OnTransmitFailedEvent.Invoke(this, this.Message);
                    this.State = EDelivery.DeliveryFailed;
                    Stop();
                    return;
                }

                OnReTransmitEvent.Invoke(this, this.Message);
            }
        }

        /// <summary>
        /// Starts a background loop unless one is already running. The loop takes the head of the
        /// queue, sends it, blocks on the semaphore until RemoveMessageId releases it, stops the
        /// message's timer, logs the outcome and repeats while messages remain. It then clears
        /// _isRunning so the next AddMessage starts a new loop.
        /// </summary>
        public void TransmitTask()
        {
            if (!_isRunning)
            {
                _isRunning = true;

                _transmitTask = Task.Factory.StartNew(() =>
                {
                    int count;
                    do
                    {
                        lock (_messageLock)
                        {
                            // On an empty list, FirstOrDefault gives null and Remove(null) does
                            // nothing, so the loop just rechecks the count.
                            pendingMessage = _messageList.FirstOrDefault();
                            _messageList.Remove(pendingMessage);
                        }

                        //Process message
                        if (pendingMessage != null)
                        {
                            //Start sending
                            pendingMessage.Start();

                            //Wait until receiving receipt or timeout
                            _semaphore.WaitOne();

                            //Stop any outstanding timers
                            pendingMessage.Stop();
                            // The outcome is judged from State after Stop; it is DeliveryFailed
                            // only when the retries ran out.
                            if (pendingMessage.State == PendingMessage.EDelivery.DeliverySucces)
                            {
                                Logger.D("BLE", string.Format("Send Id: {0} - Success", pendingMessage.Message.Id.ToString()));
                            }
                            else
                            {
                                Logger.D("BLE", string.Format("Send Id: {0} - Fail", pendingMessage.Message.Id.ToString()));
                            }
                            // Cleared so RemoveMessageId ignores acknowledgements that arrive
                            // after this message has finished.
                            pendingMessage = null;
                        }

                        lock (_messageLock)
                        {
                            // The count is read under the lock, and the loop exits when the queue
                            // is empty at this check.
                            count = _messageList.Count();
                        }
                    } while (count > 0);
                    _isRunning = false;
                });
            }
        }

        /// <summary>
        /// Clears waiting messages without stopping their timers; a timer starts only in Start,
        /// which queued messages have not yet reached.
        /// </summary>
        public void DeleteAllMessages()
        {
            lock (_messageLock)
            {
                _messageList.Clear();
            }
        }

        /// <summary>
        /// Counts queued requests with the given command; the in-flight message and queued
        /// responses are not counted. The upload methods use it to detect a transfer still in
        /// progress.
        /// </summary>
        public int ContainsMessageType(BtMessages.RequestMessageBase.MessageCommand msgcmd)
        {
            int count = 0;
            lock (_messageLock)
            {
                count = _messageList.Where(x => (x.Message.Type) == MESSAGE_TYPE.RequestMessage).Where(y => ((BtMessages.RequestMessage)y.Message).Command == msgcmd).Count();
            }
            return count;
        }

        public bool RemoveMessageType(BtMessages.RequestMessageBase.MessageCommand msgcmd)
        {
            bool returnValue = false;
            lock (_messageLock)
            {
                // Filters to request messages before casting, so response messages in the queue
                // never reach the cast.
                var msgListSubset = _messageList.Where(x => (x.Message.Type) == MESSAGE_TYPE.RequestMessage).Where(y => ((BtMessages.RequestMessage)y.Message).Command == msgcmd);
                if (msgListSubset.Count() > 0)
                {
                    returnValue = true;
                    // ToList copies the matches, so the list can be modified inside the loop.
                    foreach (var m in msgListSubset.ToList())
                    {
                        // Stop disposes a timer that was never started and marks the message
                        // delivered.
                        m.Stop();
                        _messageList.Remove(m);
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Releases the transmit loop when the id matches the message in flight. Confirmations,
        /// response sends and failures all come through here; a mismatched or late id does nothing.
        /// </summary>
        public void RemoveMessageId(byte id)
        {
            if ((pendingMessage != null) && (id) == pendingMessage.Message.Id)
            {
                try
                {
                    // If a release arrives while a permit is already held, Semaphore.Release
                    // throws SemaphoreFullException, which is logged here.
                    _semaphore.Release();
                }
                catch (System.Exception ex)
                {
                    Logger.D("BLE", "Message removal " + ex.Message);
                }
            }
        }

        /// <summary>
        /// The message currently being delivered, set and cleared by the transmit loop;
        /// RemoveMessageId and the transmit logging read it.
        /// </summary>
        PendingMessage pendingMessage = null;
        public void AddMessage(IMessageType message)
        {
            // Messages are dropped without error unless the badge is connected or reconnecting, so
            // settings pushed while disconnected reach the badge only through SendConfig after a
            // connect.
            if (!(CurrentState == BadgeState.Connected || CurrentState == BadgeState.ConnectionLost))
            {
                return;
            }

            // This local shadows the pendingMessage field; only the transmit loop sets the field.
            PendingMessage pendingMessage = new PendingMessage(message);
            pendingMessage.OnTransmitEvent += PendingMessage_OnTransmitEvent;
            pendingMessage.OnReTransmitEvent += PendingMessage_OnReTransmitEvent;
            pendingMessage.OnTransmitFailedEvent += PendingMessage_OnTransmitFailedEvent;
            lock (_messageLock)
            {
                _messageList.Add(pendingMessage);
            }
            // Ensures the loop is running; if it already is, the new message waits in the queue.
            TransmitTask();
        }

        Task _transmitTask;
        bool _isRunning = false;

        /// <summary>
        /// Handles only messages of type "Badge". A local notification is shown when any of the
        /// four visual presentation flags is set. The payload's sound is played when the Sound flag
        /// is set and a "sound" field exists.
        /// </summary>
        public async Task OnMessage(string type, Newtonsoft.Json.Linq.JObject json, SmartApp.Common.Messages.NotificationPresentationOptions notificationPresentationOptions)
        {
            if (type == "Badge")
            {
                if (notificationPresentationOptions.HasFlag(Common.Messages.NotificationPresentationOptions.Alert) ||
                        notificationPresentationOptions.HasFlag(Common.Messages.NotificationPresentationOptions.Badge) ||
                        notificationPresentationOptions.HasFlag(Common.Messages.NotificationPresentationOptions.List) ||
                        notificationPresentationOptions.HasFlag(Common.Messages.NotificationPresentationOptions.Banner))
                {
                    _notificationService.ShowNotification(0, Strings.badge_notification_title, Strings.badge_notification_message);
                }
                if (notificationPresentationOptions.HasFlag(Common.Messages.NotificationPresentationOptions.Sound))
                {
                    if (json["sound"] != null)
                    {
                        this._alerts.PlaySound(json["sound"].ToString(), NotificationMode.Mode.Receiver, false);
                    }
                }
            }
        }

        /// <summary>
        /// Refuses to start while firmware, font or image data requests are still queued, and shows
        /// their count instead. Otherwise it downloads the icon and font files. Only if both
        /// downloads returned results does it queue the font start and font chunks, followed by the
        /// image start and image chunks; the FIFO queue keeps that order.
        /// </summary>
        public void UploadFontsAndIcons()
        {
            int count = this.ContainsMessageType(BtMessages.RequestMessageBase.MessageCommand.Firmware) + this.ContainsMessageType(BtMessages.RequestMessageBase.MessageCommand.FontDownload) + this.ContainsMessageType(BtMessages.RequestMessageBase.MessageCommand.ImageDownloadData);
            if (count != 0)
            {
                UserDialogs.Instance.ToastSafe(String.Format("Download in progress: {0} items", count.ToString()));
                return;
            }


            // Icons are fetched before fonts but queued after them.
            var icons = Download.Ftp.DownloadFile("ftp://" + _settings.BadgeFtpHost + "/rightIcons");
            var fonts = Download.Ftp.DownloadFile("ftp://" + _settings.BadgeFtpHost + "/rightFont");
            if ((fonts!=null)&&(icons!=null))
            {
                FontDownloadStart();
                foreach (var font in fonts)
                {
                    FontDownloadData(font.Value);
                }
                ImageDownloadStart();
                foreach (var icon in icons)
                {
                    ImageDownloadData(icon.Value);
                }
            }
        }

        /// <summary>
        /// Uses the same in-progress check as UploadFontsAndIcons. Each header entry is queued
        /// through FirmwareDownloadStart before any firmware data, and nothing is queued unless
        /// both downloads returned results.
        /// </summary>
        public void UploadFirmware()
        {
            int count = ContainsMessageType(BtMessages.RequestMessageBase.MessageCommand.Firmware)
                + ContainsMessageType(BtMessages.RequestMessageBase.MessageCommand.FontDownload)
                + ContainsMessageType(BtMessages.RequestMessageBase.MessageCommand.ImageDownloadData);
            if (count != 0)
            {
                UserDialogs.Instance.ToastSafe(String.Format("Download in progress: {0} items", count.ToString()));
                return;
            }

            var firmwareHeader = Ftp.DownloadFile("ftp://" + _settings.BadgeFtpHost + "/sbhead");
            var firmware = Ftp.DownloadFile("ftp://" + _settings.BadgeFtpHost + "/Firmware");

            if ((firmwareHeader != null) && (firmware != null))
            {
                foreach (var file in firmwareHeader)
                {
                    FirmwareDownloadStart(file.Value);
                }
                foreach (var file in firmware)
                {
                    FirmwareDownloadData(file.Value);
                }
            }
        }
    }
}
