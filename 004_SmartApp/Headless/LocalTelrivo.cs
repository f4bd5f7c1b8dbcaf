using System;
using System.Threading;
using System.Threading.Tasks;
using IO.Telrivo.Poiclib;
using Xamarin.Forms;
using static SmartApp.State.Telrivo;
using ErrorCode = IO.Telrivo.Poiclib.TelrivoScanWizard.ErrorCode;

namespace SmartApp.Headless
{
    /// <summary>The alarm button over the Telrivo SDK binding (001); events are raised on the main thread.</summary>
    public class LocalTelrivo : ILocalTelrivo
    {
        readonly ButtonListener _listener;

        public LocalTelrivo()
        {
            // The SDK is initialised on every construction, with a null first argument and the
            // app's id and secret.
            TelrivoManager.Init(null, AppId, AppSecret);
            _listener = new ButtonListener(this);
        }

        public event EventHandler ScanConnecting;
        public event EventHandler<Click_t> Click;
        public event EventHandler<Click_t> DoubleClick;
        public event EventHandler<Click_t> Hold;
        public event EventHandler<TelrivoConnectionState> ConnectionState;
        public event EventHandler<TelrivoScannnerState> ScannerState;

        static TelrivoManager Manager => TelrivoManager.Manager;

        /// <summary>
        /// Every event of this class goes through here, so handlers always run on the main thread.
        /// </summary>
        void Raise(Action action) => Device.BeginInvokeOnMainThread(action);

        void SetConnectionState(TelrivoConnectionState state) => Raise(() => ConnectionState?.Invoke(this, state));

        public async Task<TelrivoScanResult> Scan(CancellationToken cancellationToken)
        {
            // Each scan gets its own callback, so a result from an earlier scan cannot complete
            // this one.
            var callback = new ScanCallback(this);
            var wizard = Manager.ScanWizard;
            Raise(() => ScannerState?.Invoke(this, TelrivoScannnerState.Scanning));
            try
            {
                wizard.Start(callback, _listener);
                // Cancelling only asks the wizard to stop; the task still completes through a
                // callback result. The registration is removed once the scan ends.
                using (cancellationToken.Register(wizard.Cancel))
                    return await callback.Result.Task;
            }
            finally
            {
                // In finally, so NotScanning follows Scanning even when the scan throws or is
                // cancelled.
                Raise(() => ScannerState?.Invoke(this, TelrivoScannnerState.NotScanning));
            }
        }

        public bool Forget()
        {
            // The list is read once; the return value says whether any button was known before
            // forgetting.
            var buttons = Manager.KnownButtons ?? Array.Empty<TelrivoButton>();
            foreach (var button in buttons)
                Manager.ForgetButton(button);
            return buttons.Count > 0;
        }

        public bool Connect()
        {
            // Returns false when no button is known, and nothing is connected.
            var buttons = Manager.KnownButtons ?? Array.Empty<TelrivoButton>();
            foreach (var button in buttons)
            {
                button.AddListener(_listener);
                button.Connect();
            }
            return buttons.Count > 0;
        }

        public void Disconnect() => Manager.DisconnectAll();

        sealed class ScanCallback : TelrivoScanWizard.Callback
        {
            readonly LocalTelrivo _owner;

            public ScanCallback(LocalTelrivo owner)
            {
                _owner = owner;
            }

            public TaskCompletionSource<TelrivoScanResult> Result { get; } = new TaskCompletionSource<TelrivoScanResult>(TaskCreationOptions.RunContinuationsAsynchronously);

            public override void OnBLEConnected(TelrivoScanWizard wizard, string bdAddr) => _owner.Raise(() => _owner.ScanConnecting?.Invoke(_owner, EventArgs.Empty));

            public override void OnCompleted(TelrivoScanWizard wizard, TelrivoButton button) => Result.TrySetResult(TelrivoScanResult.ButtonConnected);

            /// <summary>
            /// Codes not listed here, including unknown ones, become ErrorOther.
            /// </summary>
            public override void OnFailed(TelrivoScanWizard wizard, int code) => Result.TrySetResult(code switch
            {
                ErrorCode.BluetoothOff or ErrorCode.BluetoothError => TelrivoScanResult.ErrorBluetooth,
                ErrorCode.InternetFailure => TelrivoScanResult.ErrorInternet,
                ErrorCode.NoButtonsFoundDuringScan or ErrorCode.OnlyPrivateButtonsFound => TelrivoScanResult.NoButtonsFound,
                _ => TelrivoScanResult.ErrorOther,
            });
        }

        sealed class ButtonListener : TelrivoButtonAdapter
        {
            readonly LocalTelrivo _owner;

            public ButtonListener(LocalTelrivo owner)
            {
                _owner = owner;
            }

            public override void OnButtonSingleOrDoubleClickOrHold(TelrivoButton button, bool wasQueued, int timeDiff, bool isSingleClick, bool isDoubleClick, bool isHold)
            {
                // timeDiff is in seconds, as Telrivo.cs reads Click_t.Age.
                var click = new Click_t { Age = timeDiff, Queued = wasQueued, ButtonId = button.BdAddr, BatteryLevel = -1 };
                // A single click wins over a double click, which wins over a hold; if no flag is
                // set no event is raised.
                _owner.Raise(() => (isSingleClick ? _owner.Click : isDoubleClick ? _owner.DoubleClick : isHold ? _owner.Hold : null)?.Invoke(_owner, click));
            }

            public override void OnConnect(TelrivoButton button) => _owner.SetConnectionState(TelrivoConnectionState.Connecting);

            public override void OnReady(TelrivoButton button) => _owner.SetConnectionState(TelrivoConnectionState.ConnectionReady);

            /// <summary>
            /// Whether the SDK will reconnect is not passed on; every disconnect reads as
            /// Disconnected.
            /// </summary>
            public override void OnDisconnect(TelrivoButton button, int telrivoError, bool willReconnect) => _owner.SetConnectionState(TelrivoConnectionState.Disconnected);

            public override void OnConnectionFailed(TelrivoButton button, int status) => _owner.SetConnectionState(TelrivoConnectionState.Disconnected);
        }
    }
}
