// Stand-in for the Java side of the Telrivo button SDK (io/telrivo/poiclib: TelrivoManager, TelrivoScanWizard, TelrivoButton and
// the adapter classes) and for the button itself: the scan wizard finds the simulated button that TelrivoSdk.ButtonNear put in
// range, and TelrivoSdk.Press sends that button's presses to its listeners. Callbacks go through JavaRuntime.Call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Runtime;
using Java.Lang;

namespace Stubs.JavaSdks
{
    public enum TelrivoPress
    {
        Click,
        Double,
        Hold,
    }

    /// <summary>The simulated button and the phone's Bluetooth, as a console command or a test sets them.</summary>
    public static class TelrivoSdk
    {
        static TelrivoManagerObject _manager;

        internal static void Register()
        {
            const string p = "io/telrivo/poiclib/";
            _manager = new TelrivoManagerObject();
            JavaRuntime.Register(TelrivoManagerObject.Class, new JavaClass(TelrivoManagerObject.Class, statics: _manager.Static));
            JavaRuntime.Register(p + "TelrivoScanWizard", new JavaClass(p + "TelrivoScanWizard"));
            JavaRuntime.Register(p + "TelrivoButton", new JavaClass(p + "TelrivoButton"));
            JavaClass.Adapter(p + "TelrivoScanWizard$Callback");
            JavaClass.Adapter(p + "TelrivoButtonAdapter");
            JavaClass.Adapter(p + "TelrivoManagerAdapter");
        }

        /// <summary>Off: scans fail with BluetoothOff and connected buttons disconnect; on again: they reconnect.</summary>
        public static bool BluetoothOn
        {
            get => _manager.BluetoothOn;
            set => _manager.SetBluetooth(value);
        }

        /// <summary>Puts the button with this address in range (the one button in range; null for none).</summary>
        public static void ButtonNear(string bdAddr) => _manager.Near(bdAddr);

        /// <summary>A press of the button in range; false when it is not connected.</summary>
        public static bool Press(TelrivoPress kind, bool wasQueued = false, int timeDiff = 0) => _manager.Press(kind, wasQueued, timeDiff);
    }

    sealed class TelrivoManagerObject : JavaStandIn
    {
        public const string Class = "io/telrivo/poiclib/TelrivoManager";
        const string Button = "Lio/telrivo/poiclib/TelrivoButton;";
        readonly object _lock = new object();
        readonly List<TelrivoButtonObject> _known = new List<TelrivoButtonObject>();
        readonly TelrivoScanWizardObject _wizard;
        bool _initialized;

        public TelrivoManagerObject() : base(Class)
        {
            _wizard = new TelrivoScanWizardObject(this);
        }

        public bool BluetoothOn { get; private set; } = true;
        public string NearAddr { get; private set; }

        public object Static(string id, object[] a)
        {
            switch (id)
            {
                case "init.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V":
                    _initialized = true;
                    return null;
                case "getManager.()Lio/telrivo/poiclib/TelrivoManager;":
                    return _initialized ? this : null;
            }
            throw new NoSuchMethodError(Class, id);
        }

        public override object Invoke(string id, object[] a)
        {
            switch (id)
            {
                case "getScanWizard.()Lio/telrivo/poiclib/TelrivoScanWizard;":
                    return _wizard;
                case "getKnownButtons.()Ljava/util/List;":
                    lock (_lock)
                        return _known.Cast<object>().ToList();
                case "forgetButton.(" + Button + ")V":
                    var button = (TelrivoButtonObject)a[0];
                    Disconnect(button, false);
                    lock (_lock)
                        _known.Remove(button);
                    return null;
                case "disconnectAll.()V":
                    foreach (var b in Known())
                        Disconnect(b, false);
                    return null;
            }
            return base.Invoke(id, a);
        }

        TelrivoButtonObject[] Known()
        {
            lock (_lock)
                return _known.ToArray();
        }

        public TelrivoButtonObject Add(string bdAddr)
        {
            lock (_lock)
            {
                var button = _known.FirstOrDefault(b => b.BdAddr == bdAddr);
                if (button == null)
                    _known.Add(button = new TelrivoButtonObject(this, bdAddr));
                return button;
            }
        }

        /// <summary>Connects a button that wants a connection once it is in range with Bluetooth on: onConnect, then onReady.</summary>
        public void TryConnect(TelrivoButtonObject button)
        {
            lock (_lock)
            {
                if (!button.Pending || button.Connected || !BluetoothOn || button.BdAddr != NearAddr || !_known.Contains(button))
                    return;
                button.Connected = true;
            }
            button.Tell("onConnect.(" + Button + ")V", button);
            button.Tell("onReady.(" + Button + ")V", button);
        }

        void Disconnect(TelrivoButtonObject button, bool willReconnect)
        {
            lock (_lock)
            {
                button.Pending = willReconnect;
                if (!button.Connected)
                    return;
                button.Connected = false;
            }
            button.Tell("onDisconnect.(" + Button + "IZ)V", button, 0, willReconnect);
        }

        public void SetBluetooth(bool on)
        {
            BluetoothOn = on;
            foreach (var b in Known())
                if (on)
                    TryConnect(b);
                else
                    Disconnect(b, b.Pending);
        }

        public void Near(string bdAddr)
        {
            NearAddr = bdAddr;
            foreach (var b in Known())
                if (b.BdAddr == bdAddr)
                    TryConnect(b);
                else
                    Disconnect(b, b.Pending);
        }

        public bool Press(TelrivoPress kind, bool wasQueued, int timeDiff)
        {
            var button = Known().FirstOrDefault(b => b.Connected && b.BdAddr == NearAddr);
            button?.Tell("onButtonSingleOrDoubleClickOrHold.(" + Button + "ZIZZZ)V", button, wasQueued, timeDiff, kind == TelrivoPress.Click, kind == TelrivoPress.Double, kind == TelrivoPress.Hold);
            return button != null;
        }
    }

    sealed class TelrivoButtonObject : JavaStandIn
    {
        const string Listener = "(Lio/telrivo/poiclib/TelrivoButtonListener;)V";
        readonly TelrivoManagerObject _manager;
        readonly List<object> _listeners = new List<object>();

        public TelrivoButtonObject(TelrivoManagerObject manager, string bdAddr) : base("io/telrivo/poiclib/TelrivoButton")
        {
            _manager = manager;
            BdAddr = bdAddr;
        }

        public string BdAddr { get; }
        public bool Connected { get; set; }
        /// <summary>connect() was called and no disconnect since: it connects whenever it can.</summary>
        public bool Pending { get; set; }

        public override object Invoke(string id, object[] a)
        {
            switch (id)
            {
                case "getBdAddr.()Ljava/lang/String;":
                    return BdAddr;
                case "connect.()V":
                    Pending = true;
                    _manager.TryConnect(this);
                    return null;
                case "addListener." + Listener:
                    AddListener(a[0]);
                    return null;
                case "removeListener." + Listener:
                    lock (_listeners)
                        _listeners.Remove(a[0]);
                    return null;
            }
            return base.Invoke(id, a);
        }

        public void AddListener(object listener)
        {
            lock (_listeners)
                if (listener != null && !_listeners.Contains(listener))
                    _listeners.Add(listener);
        }

        public void Tell(string id, params object[] args)
        {
            object[] listeners;
            lock (_listeners)
                listeners = _listeners.ToArray();
            foreach (var l in listeners)
                JavaRuntime.Call(l, id, args);
        }
    }

    /// <summary>The guided pairing: runs on a worker thread and reports discovered → BLE connected → completed, or failed with the SDK's code.</summary>
    sealed class TelrivoScanWizardObject : JavaStandIn
    {
        const string Callback = "(Lio/telrivo/poiclib/TelrivoScanWizard$Callback;";
        const string Wizard = "(Lio/telrivo/poiclib/TelrivoScanWizard;";
        const int AlreadyScanning = 0, BluetoothOff = 1, NoButtonsFoundDuringScan = 2, Cancelled = 9;
        readonly TelrivoManagerObject _manager;
        volatile bool _running;
        volatile bool _cancelled;

        public TelrivoScanWizardObject(TelrivoManagerObject manager) : base("io/telrivo/poiclib/TelrivoScanWizard")
        {
            _manager = manager;
        }

        public override object Invoke(string id, object[] a)
        {
            switch (id)
            {
                case "start." + Callback + ")V":
                case "start." + Callback + "Lio/telrivo/poiclib/TelrivoButtonListener;)V":
                    var callback = a[0];
                    var listener = a.Length > 1 ? a[1] : null;
                    lock (this)
                    {
                        var busy = _running;
                        _cancelled &= busy;
                        _running = true;
                        Task.Run(() => busy ? Failed(callback, AlreadyScanning, false) : Run(callback, listener))
                            .ContinueWith(t => Console.Error.WriteLine(t.Exception), TaskContinuationOptions.OnlyOnFaulted);
                    }
                    return null;
                case "cancel.()V":
                    _cancelled = true;
                    return null;
            }
            return base.Invoke(id, a);
        }

        object Run(object callback, object listener)
        {
            var bdAddr = _manager.NearAddr;
            if (!_manager.BluetoothOn || bdAddr == null)
                return Failed(callback, _manager.BluetoothOn ? NoButtonsFoundDuringScan : BluetoothOff);
            JavaRuntime.Call(callback, "onDiscovered." + Wizard + "Ljava/lang/String;IZI)V", this, bdAddr, -60, false, 10);
            if (_cancelled)
                return Failed(callback, Cancelled);
            JavaRuntime.Call(callback, "onBLEConnected." + Wizard + "Ljava/lang/String;)V", this, bdAddr);
            var button = _manager.Add(bdAddr);
            button.AddListener(listener);
            button.Pending = true;
            _manager.TryConnect(button);
            _running = false;
            return JavaRuntime.Call(callback, "onCompleted." + Wizard + "Lio/telrivo/poiclib/TelrivoButton;)V", this, button);
        }

        object Failed(object callback, int code, bool done = true)
        {
            if (done)
                _running = false;
            return JavaRuntime.Call(callback, "onFailed." + Wizard + "I)V", this, code);
        }
    }
}
