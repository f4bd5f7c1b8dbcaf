/*
 * Adapts ITelrivoManagerListener callbacks to five public handler fields, each called with a
 * sender fixed at construction. The constructor creates the Java peer
 * mono/io/telrivo/poiclib/TelrivoManagerListenerImplementor before storing the sender. Four
 * callbacks return nothing. OnStartScanFailed also returns a boolean, which handlers decide
 * through StartScanFailedEventArgs.Handled.
 */
using System;

namespace IO.Telrivo.Poiclib
{
    // Metadata.xml XPath class reference: path="/api/package[@name='io.telrivo.poiclib']/interface[@name='TelrivoManagerListener']"
    [global::Android.Runtime.Register("mono/io/telrivo/poiclib/TelrivoManagerListenerImplementor")]
    internal sealed class ITelrivoManagerListenerImplementor : global::Java.Lang.Object, global::IO.Telrivo.Poiclib.ITelrivoManagerListener
    {
        object sender;
        /// <summary>
        /// This field is non-generic because onBdAddrRangeSyncFailed has no parameters;
        /// OnBdAddrRangeSyncFailed passes a new, empty EventArgs to it.
        /// </summary>
        public EventHandler OnBdAddrRangeSyncFailedHandler;
        public EventHandler<global::IO.Telrivo.Poiclib.BluetoothStateChangeEventArgs> OnBluetoothStateChangeHandler;
        public EventHandler<global::IO.Telrivo.Poiclib.DiscoverEventArgs> OnDiscoverHandler;
        public EventHandler<global::IO.Telrivo.Poiclib.FoundUnknownButtonEventArgs> OnFoundUnknownButtonHandler;
        public EventHandler<global::IO.Telrivo.Poiclib.StartScanFailedEventArgs> OnStartScanFailedHandler;
        public ITelrivoManagerListenerImplementor (object sender) 
            : base (
                global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/telrivo/poiclib/TelrivoManagerListenerImplementor", "()V"),
                global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
        {
            global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
            this.sender = sender;
        }

        public void OnBdAddrRangeSyncFailed ()
        {
            var __h = OnBdAddrRangeSyncFailedHandler;
            if (__h != null)
                __h (sender, new EventArgs ());
        }

        public void OnBluetoothStateChange (int p0)
        {
            var __h = OnBluetoothStateChangeHandler;
            if (__h != null)
                __h (sender, new global::IO.Telrivo.Poiclib.BluetoothStateChangeEventArgs (p0));
        }

        public void OnDiscover (string p0, int p1, bool p2, int p3)
        {
            var __h = OnDiscoverHandler;
            if (__h != null)
                __h (sender, new global::IO.Telrivo.Poiclib.DiscoverEventArgs (p0, p1, p2, p3));
        }

        public void OnFoundUnknownButton (string p0, bool p1)
        {
            var __h = OnFoundUnknownButtonHandler;
            if (__h != null)
                __h (sender, new global::IO.Telrivo.Poiclib.FoundUnknownButtonEventArgs (p0, p1));
        }

        /// <summary>
        /// The result flows back to whoever called the interface method. With no handler the answer
        /// is false. Otherwise Handled starts as true, so a handler that leaves it alone yields
        /// true. Several combined handlers share one args object, and the value left by the last
        /// one is returned.
        /// </summary>
        public bool OnStartScanFailed ()
        {
            var __h = OnStartScanFailedHandler;
            if (__h == null)
                return false;

            var __e = new global::IO.Telrivo.Poiclib.StartScanFailedEventArgs (true);
            __h (sender, __e);

            return __e.Handled;
        }

        /// <summary>
        /// Returns true only when all five handler fields are null; value must be non-null.
        /// </summary>
        internal static bool __IsEmpty (ITelrivoManagerListenerImplementor value)
        {
            return value.OnBdAddrRangeSyncFailedHandler == null && value.OnBluetoothStateChangeHandler == null && value.OnDiscoverHandler == null && value.OnFoundUnknownButtonHandler == null && value.OnStartScanFailedHandler == null;
        }

    }
}
