/*
 * Turns the eleven ITelrivoButtonListener callbacks into EventHandler calls. The constructor
 * creates a Java peer of the registered class
 * mono/io/telrivo/poiclib/TelrivoButtonListenerImplementor and remembers a sender. Each interface
 * method then builds the matching event-args from its parameters and invokes the public handler
 * field of the same name with that sender. Handlers are attached by assigning or combining these
 * fields, and __IsEmpty reports when none is left.
 */
using System;

namespace IO.Telrivo.Poiclib
{
    // Metadata.xml XPath class reference: path="/api/package[@name='io.telrivo.poiclib']/interface[@name='TelrivoButtonListener']"
    [global::Android.Runtime.Register("mono/io/telrivo/poiclib/TelrivoButtonListenerImplementor")]
    internal sealed class ITelrivoButtonListenerImplementor : global::Java.Lang.Object, global::IO.Telrivo.Poiclib.ITelrivoButtonListener
    {
        /// <summary>
        /// Passed as the sender argument to every handler; it is set once in the constructor and
        /// never changed here, so all events from one instance report the same sender.
        /// </summary>
        object sender;
        /// <summary>
        /// One public delegate field per callback, where null means no subscriber and the matching
        /// callback is then ignored. Because these are plain delegate fields, several handlers can
        /// be combined on one with +=.
        /// </summary>
        public EventHandler<global::IO.Telrivo.Poiclib.BootCounterUpdatedEventArgs> OnBootCounterUpdatedHandler;
        public EventHandler<global::IO.Telrivo.Poiclib.ButtonClickOrHoldEventArgs> OnButtonClickOrHoldHandler;
        public EventHandler<global::IO.Telrivo.Poiclib.ButtonSingleOrDoubleClickEventArgs> OnButtonSingleOrDoubleClickHandler;
        public EventHandler<global::IO.Telrivo.Poiclib.ButtonSingleOrDoubleClickOrHoldEventArgs> OnButtonSingleOrDoubleClickOrHoldHandler;
        public EventHandler<global::IO.Telrivo.Poiclib.ButtonUpOrDownEventArgs> OnButtonUpOrDownHandler;
        public EventHandler<global::IO.Telrivo.Poiclib.ConnectEventArgs> OnConnectHandler;
        public EventHandler<global::IO.Telrivo.Poiclib.ConnectionFailedEventArgs> OnConnectionFailedHandler;
        public EventHandler<global::IO.Telrivo.Poiclib.DisconnectEventArgs> OnDisconnectHandler;
        public EventHandler<global::IO.Telrivo.Poiclib.GotRevisionEventArgs> OnGotRevisionHandler;
        public EventHandler<global::IO.Telrivo.Poiclib.ReadRemoteRssiEventArgs> OnReadRemoteRssiHandler;
        public EventHandler<global::IO.Telrivo.Poiclib.ReadyEventArgs> OnReadyHandler;
        /// <summary>
        /// Allocates the Java peer of the registered class TelrivoButtonListenerImplementor and hands
        /// its local reference to the base with TransferLocalRef. FinishCreateInstance then runs
        /// the Java no-argument "()V" constructor on that handle, so the sender is stored only
        /// after the peer exists.
        /// </summary>
        public ITelrivoButtonListenerImplementor (object sender) 
            : base (
                global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/telrivo/poiclib/TelrivoButtonListenerImplementor", "()V"),
                global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
        {
            global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
            this.sender = sender;
        }

        /// <summary>
        /// Forwards the button and both ints, in the same order, as BootCounterUpdatedEventArgs.
        /// </summary>
        public void OnBootCounterUpdated (global::IO.Telrivo.Poiclib.TelrivoButton p0, int p1, int p2)
        {
            // Reading the field once into a local means a handler removed by another thread after
            // the null check cannot cause a NullReferenceException on the call.
            var __h = OnBootCounterUpdatedHandler;
            if (__h != null)
                __h (sender, new global::IO.Telrivo.Poiclib.BootCounterUpdatedEventArgs (p0, p1, p2));
        }

        public void OnButtonClickOrHold (global::IO.Telrivo.Poiclib.TelrivoButton p0, bool p1, int p2, bool p3, bool p4)
        {
            var __h = OnButtonClickOrHoldHandler;
            if (__h != null)
                __h (sender, new global::IO.Telrivo.Poiclib.ButtonClickOrHoldEventArgs (p0, p1, p2, p3, p4));
        }

        public void OnButtonSingleOrDoubleClick (global::IO.Telrivo.Poiclib.TelrivoButton p0, bool p1, int p2, bool p3, bool p4)
        {
            var __h = OnButtonSingleOrDoubleClickHandler;
            if (__h != null)
                __h (sender, new global::IO.Telrivo.Poiclib.ButtonSingleOrDoubleClickEventArgs (p0, p1, p2, p3, p4));
        }

        /// <summary>
        /// This is the only callback with six arguments. Its named parameters pass to
        /// ButtonSingleOrDoubleClickOrHoldEventArgs in declaration order, so wasQueued comes before
        /// timeDiff and the three flags follow.
        /// </summary>
        public void OnButtonSingleOrDoubleClickOrHold (global::IO.Telrivo.Poiclib.TelrivoButton button, bool wasQueued, int timeDiff, bool isSingleClick, bool isDoubleClick, bool isHold)
        {
            var __h = OnButtonSingleOrDoubleClickOrHoldHandler;
            if (__h != null)
                __h (sender, new global::IO.Telrivo.Poiclib.ButtonSingleOrDoubleClickOrHoldEventArgs (button, wasQueued, timeDiff, isSingleClick, isDoubleClick, isHold));
        }

        public void OnButtonUpOrDown (global::IO.Telrivo.Poiclib.TelrivoButton p0, bool p1, int p2, bool p3, bool p4)
        {
            var __h = OnButtonUpOrDownHandler;
            if (__h != null)
                __h (sender, new global::IO.Telrivo.Poiclib.ButtonUpOrDownEventArgs (p0, p1, p2, p3, p4));
        }

        /// <summary>
        /// A fresh event-args object is built on each call, so handlers never share an args
        /// instance across callbacks.
        /// </summary>
        public void OnConnect (global::IO.Telrivo.Poiclib.TelrivoButton p0)
        {
            var __h = OnConnectHandler;
            if (__h != null)
                __h (sender, new global::IO.Telrivo.Poiclib.ConnectEventArgs (p0));
        }

        public void OnConnectionFailed (global::IO.Telrivo.Poiclib.TelrivoButton p0, int p1)
        {
            var __h = OnConnectionFailedHandler;
            if (__h != null)
                __h (sender, new global::IO.Telrivo.Poiclib.ConnectionFailedEventArgs (p0, p1));
        }

        /// <summary>
        /// The int and boolean pass through untouched as the second and third constructor arguments
        /// of DisconnectEventArgs.
        /// </summary>
        public void OnDisconnect (global::IO.Telrivo.Poiclib.TelrivoButton p0, int p1, bool p2)
        {
            var __h = OnDisconnectHandler;
            if (__h != null)
                __h (sender, new global::IO.Telrivo.Poiclib.DisconnectEventArgs (p0, p1, p2));
        }

        public void OnGotRevision (global::IO.Telrivo.Poiclib.TelrivoButton p0, int p1)
        {
            var __h = OnGotRevisionHandler;
            if (__h != null)
                __h (sender, new global::IO.Telrivo.Poiclib.GotRevisionEventArgs (p0, p1));
        }

        public void OnReadRemoteRssi (global::IO.Telrivo.Poiclib.TelrivoButton p0, int p1, int p2)
        {
            var __h = OnReadRemoteRssiHandler;
            if (__h != null)
                __h (sender, new global::IO.Telrivo.Poiclib.ReadRemoteRssiEventArgs (p0, p1, p2));
        }

        public void OnReady (global::IO.Telrivo.Poiclib.TelrivoButton p0)
        {
            var __h = OnReadyHandler;
            if (__h != null)
                __h (sender, new global::IO.Telrivo.Poiclib.ReadyEventArgs (p0));
        }

        /// <summary>
        /// Returns true only when all eleven handler fields are null; a single attached handler
        /// makes it false. The argument must not be null, since its fields are read directly.
        /// </summary>
        internal static bool __IsEmpty (ITelrivoButtonListenerImplementor value)
        {
            return value.OnBootCounterUpdatedHandler == null && value.OnButtonClickOrHoldHandler == null && value.OnButtonSingleOrDoubleClickHandler == null && value.OnButtonSingleOrDoubleClickOrHoldHandler == null && value.OnButtonUpOrDownHandler == null && value.OnConnectHandler == null && value.OnConnectionFailedHandler == null && value.OnDisconnectHandler == null && value.OnGotRevisionHandler == null && value.OnReadRemoteRssiHandler == null && value.OnReadyHandler == null;
        }

    }
}
