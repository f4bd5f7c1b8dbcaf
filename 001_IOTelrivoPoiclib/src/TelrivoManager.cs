/*
 * Binds a Java manager object to .NET. Each method and property packs its arguments into a stack
 * buffer of JniArgumentValue, then calls the Java method through the static peer table by a
 * "name.signature" key. It then turns any returned reference into a managed object and frees the
 * temporary Java strings it made. Init and Manager are static and need no instance; every other
 * member works on a TelrivoManager instance. The five C# events share one listener implementor,
 * held through a weak reference and registered through SetEventListener. The event accessors
 * create and register it on demand and unregister it with SetEventListener(null) once the
 * implementor is empty.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Telrivo.Poiclib
{
    // Metadata.xml XPath class reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManager']"
    [global::Android.Runtime.Register("io/telrivo/poiclib/TelrivoManager", DoNotGenerateAcw = true)]
    public sealed class TelrivoManager : global::Java.Lang.Object
    {
        /// <summary>
        /// Every call below goes through this table: InstanceMethods for calls on this object, and
        /// StaticMethods for Init and Manager. The class path must match the Java class exactly.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("io/telrivo/poiclib/TelrivoManager", typeof(TelrivoManager));

        internal static new nint class_ref => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Used by the runtime to wrap an existing Java manager, for example the reference returned
        /// by the static Manager property.
        /// </summary>
        internal TelrivoManager(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Metadata.xml XPath field reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManager']/field[@name='BLUETOOTH_STATE_OFF']"
        [global::Android.Runtime.RegisterAttribute("BLUETOOTH_STATE_OFF")]
        public const int BluetoothStateOff = (int)10;

        // Metadata.xml XPath field reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManager']/field[@name='BLUETOOTH_STATE_ON']"
        [global::Android.Runtime.RegisterAttribute("BLUETOOTH_STATE_ON")]
        public const int BluetoothStateOn = (int)12;

        // Metadata.xml XPath field reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManager']/field[@name='BLUETOOTH_STATE_TURNING_OFF']"
        [global::Android.Runtime.RegisterAttribute("BLUETOOTH_STATE_TURNING_OFF")]
        public const int BluetoothStateTurningOff = (int)13;

        // Metadata.xml XPath field reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManager']/field[@name='BLUETOOTH_STATE_TURNING_ON']"
        [global::Android.Runtime.RegisterAttribute("BLUETOOTH_STATE_TURNING_ON")]
        public const int BluetoothStateTurningOn = (int)11;

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManager']/method[@name='disconnectAll' and count(parameter)=0]"
        [global::Android.Runtime.RegisterAttribute("disconnectAll", "()V", "")]
        public unsafe void DisconnectAll()
        {
            // The key joins the Java method name and its JNI signature. Both parts must match the
            // Java method, or the member lookup cannot resolve it.
            const string __id = "disconnectAll.()V";
            try
            {
                // A nonvirtual invoke runs exactly this class's Java implementation and does not
                // dispatch to subclass overrides; a null argument pointer means no arguments.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManager']/method[@name='forgetButton' and count(parameter)=1 and parameter[1][@type='io.telrivo.poiclib.TelrivoButton']]"
        [global::Android.Runtime.RegisterAttribute("forgetButton", "(Lio/telrivo/poiclib/TelrivoButton;)V", "")]
        public unsafe void ForgetButton(global::IO.Telrivo.Poiclib.TelrivoButton? button)
        {
            const string __id = "forgetButton.(Lio/telrivo/poiclib/TelrivoButton;)V";
            try
            {
                // A one-slot buffer on the stack, valid only for the duration of this call. The
                // signature takes one object argument.
                var __args = stackalloc JniArgumentValue[1];
                // A null button is passed as a null JNI reference. Otherwise the wrapper's
                // existing handle is passed, so no new reference is created here and none needs
                // deleting.
                __args[0] = new JniArgumentValue((button == null) ? IntPtr.Zero : ((global::Java.Lang.Object)button).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps the managed wrapper reachable until the Java call has returned, so its
                // handle cannot be released by garbage collection partway through the call.
                global::System.GC.KeepAlive(button);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManager']/method[@name='getBluetoothState' and count(parameter)=0]"
        [global::Android.Runtime.RegisterAttribute("getBluetoothState", "()I", "")]
        public unsafe int BluetoothState
        {
            get
            {
                const string __id = "getBluetoothState.()I";
                try
                {
                    // Returns the raw int from Java. Compare it with the BluetoothState constants
                    // above; for example, a result of 12 equals BluetoothStateOn.
                    return _members.InstanceMethods.InvokeNonvirtualInt32Method(__id, this, null);
                }
                finally
                {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManager']/method[@name='getButtonByBdAddr' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.RegisterAttribute("getButtonByBdAddr", "(Ljava/lang/String;)Lio/telrivo/poiclib/TelrivoButton;", "")]
        public unsafe global::IO.Telrivo.Poiclib.TelrivoButton GetButtonByBdAddr(string? bdAddr)
        {
            const string __id = "getButtonByBdAddr.(Ljava/lang/String;)Lio/telrivo/poiclib/TelrivoButton;";
            // Creates a Java string local reference from bdAddr before the try, so the finally
            // block always frees it once the call has been attempted.
            IntPtr native_bdAddr = global::Android.Runtime.JNIEnv.NewString(bdAddr);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_bdAddr);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
                // TransferLocalRef makes the wrapper take over the returned reference. The
                // null-forgiving ! only silences the nullable warning and adds no null check.
                return global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButton>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                // Runs in finally, so the temporary string reference is freed even when the Java
                // call throws.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_bdAddr);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManager']/method[@name='getKnownButtons' and count(parameter)=0]"
        [global::Android.Runtime.RegisterAttribute("getKnownButtons", "()Ljava/util/List;", "")]
        public unsafe global::System.Collections.Generic.IList<global::IO.Telrivo.Poiclib.TelrivoButton>? KnownButtons
        {
            get
            {
                const string __id = "getKnownButtons.()Ljava/util/List;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                    // TransferLocalRef hands the returned java.util.List reference to the list
                    // wrapper, so this method deletes nothing itself. The property type is
                    // nullable.
                    return global::Android.Runtime.JavaList<global::IO.Telrivo.Poiclib.TelrivoButton>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManager']/method[@name='getLogs' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.RegisterAttribute("getLogs", "(Ljava/lang/String;)[B", "")]
        public unsafe byte[] GetLogs(string? metaInfo)
        {
            const string __id = "getLogs.(Ljava/lang/String;)[B";
            // metaInfo becomes a Java string local reference, and the finally block deletes it.
            IntPtr native_metaInfo = global::Android.Runtime.JNIEnv.NewString(metaInfo);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_metaInfo);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
                // GetArray reads the returned Java array as elements of type byte and takes
                // ownership of its reference. The cast to byte[] relies on the signature's [B
                // return type.
                return (byte[])global::Android.Runtime.JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_metaInfo);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManager']/method[@name='getManager' and count(parameter)=0]"
        [global::Android.Runtime.RegisterAttribute("getManager", "()Lio/telrivo/poiclib/TelrivoManager;", "")]
        public static unsafe global::IO.Telrivo.Poiclib.TelrivoManager Manager
        {
            get
            {
                const string __id = "getManager.()Lio/telrivo/poiclib/TelrivoManager;";
                try
                {
                    // Static invoke: no instance and no arguments, matching the "()" part of the
                    // signature.
                    var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                    // Converts the returned reference into a TelrivoManager wrapper, and this
                    // wrapper is the object every instance member needs.
                    return global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoManager>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
                finally
                {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManager']/method[@name='getMinimumSignalStrength' and count(parameter)=0]"
        public unsafe int MinimumSignalStrength
        {
            // Each accessor carries its own Register attribute because the property pairs two
            // separate Java methods, getMinimumSignalStrength and setMinimumSignalStrength.
            [global::Android.Runtime.RegisterAttribute("getMinimumSignalStrength", "()I", "")]
            get
            {
                const string __id = "getMinimumSignalStrength.()I";
                try
                {
                    return _members.InstanceMethods.InvokeNonvirtualInt32Method(__id, this, null);
                }
                finally
                {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManager']/method[@name='setMinimumSignalStrength' and count(parameter)=1 and parameter[1][@type='int']]"
            [global::Android.Runtime.RegisterAttribute("setMinimumSignalStrength", "(I)V", "")]
            set
            {
                const string __id = "setMinimumSignalStrength.(I)V";
                try
                {
                    var __args = stackalloc JniArgumentValue[1];
                    // The int is passed straight through as a JNI int, so no conversion or
                    // reference cleanup is needed.
                    __args[0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManager']/method[@name='getScanWizard' and count(parameter)=0]"
        [global::Android.Runtime.RegisterAttribute("getScanWizard", "()Lio/telrivo/poiclib/TelrivoScanWizard;", "")]
        public unsafe global::IO.Telrivo.Poiclib.TelrivoScanWizard ScanWizard
        {
            get
            {
                const string __id = "getScanWizard.()Lio/telrivo/poiclib/TelrivoScanWizard;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                    // Wraps the returned scan wizard object and takes ownership of its local
                    // reference.
                    return global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoScanWizard>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
                finally
                {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManager']/method[@name='init' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
        [global::Android.Runtime.RegisterAttribute("init", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public static unsafe void Init(global::Android.Content.Context? appContext, string? appId, string? appSecret)
        {
            const string __id = "init.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V";
            IntPtr native_appId = global::Android.Runtime.JNIEnv.NewString(appId);
            // Both strings are created up front so the argument slots below can be filled in
            // signature order: Context, String, String.
            IntPtr native_appSecret = global::Android.Runtime.JNIEnv.NewString(appSecret);
            try
            {
                var __args = stackalloc JniArgumentValue[3];
                // The context is cast to Java.Lang.Object to reach its handle, and a null context
                // is sent as a null reference.
                __args[0] = new JniArgumentValue((appContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object)appContext).Handle);
                __args[1] = new JniArgumentValue(native_appId);
                __args[2] = new JniArgumentValue(native_appSecret);
                // Static void invoke; the three slots must stay in the order the signature
                // declares.
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                // Both temporary strings are deleted here, and appContext is kept alive until this
                // point so its handle stays valid for the whole call.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_appId);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_appSecret);
                global::System.GC.KeepAlive(appContext);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManager']/method[@name='isButtonKnown' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.RegisterAttribute("isButtonKnown", "(Ljava/lang/String;)Z", "")]
        public unsafe bool IsButtonKnown(string? bdAddr)
        {
            const string __id = "isButtonKnown.(Ljava/lang/String;)Z";
            IntPtr native_bdAddr = global::Android.Runtime.JNIEnv.NewString(bdAddr);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_bdAddr);
                // The JNI boolean comes back as a .NET bool.
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_bdAddr);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManager']/method[@name='isScanning' and count(parameter)=0]"
        [global::Android.Runtime.RegisterAttribute("isScanning", "()Z", "")]
        public unsafe bool IsScanning
        {
            get
            {
                const string __id = "isScanning.()Z";
                try
                {
                    // Reads the Java flag on each access; nothing is cached on the managed side.
                    return _members.InstanceMethods.InvokeNonvirtualBooleanMethod(__id, this, null);
                }
                finally
                {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManager']/method[@name='restartBluetooth' and count(parameter)=0]"
        [global::Android.Runtime.RegisterAttribute("restartBluetooth", "()V", "")]
        public unsafe void RestartBluetooth()
        {
            const string __id = "restartBluetooth.()V";
            try
            {
                _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManager']/method[@name='setEventListener' and count(parameter)=1 and parameter[1][@type='io.telrivo.poiclib.TelrivoManagerListener']]"
        [global::Android.Runtime.RegisterAttribute("setEventListener", "(Lio/telrivo/poiclib/TelrivoManagerListener;)V", "")]
        public unsafe void SetEventListener(global::IO.Telrivo.Poiclib.ITelrivoManagerListener? listener)
        {
            const string __id = "setEventListener.(Lio/telrivo/poiclib/TelrivoManagerListener;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                // The listener interface is cast to Java.Lang.Object to get its handle. An
                // implementation that does not derive from Java.Lang.Object makes this cast throw
                // InvalidCastException.
                __args[0] = new JniArgumentValue((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps the listener wrapper alive until the Java call has finished with its
                // handle.
                global::System.GC.KeepAlive(listener);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManager']/method[@name='startScan' and count(parameter)=0]"
        [global::Android.Runtime.RegisterAttribute("startScan", "()V", "")]
        public unsafe void StartScan()
        {
            const string __id = "startScan.()V";
            try
            {
                // Parameterless instance call with the same invoke pattern as DisconnectAll.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManager']/method[@name='stopScan' and count(parameter)=0]"
        [global::Android.Runtime.RegisterAttribute("stopScan", "()V", "")]
        public unsafe void StopScan()
        {
            const string __id = "stopScan.()V";
            try
            {
                // Parameterless instance call with the same invoke pattern as StartScan.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// The single slot shared by all five events below, so every event handler lives on one
        /// implementor registered as this manager's listener. The reference is weak, so this field
        /// alone does not keep the implementor alive.
        /// </summary>
        System.WeakReference? weak_implementor_SetEventListener;

        public event EventHandler BdAddrRangeSyncFailed
        {
            add
            {
                // If the slot holds no live implementor, this creates one through
                // __CreateITelrivoManagerListenerImplementor, registers it through
                // SetEventListener and stores it. It then adds value to the matching handler on
                // the implementor.
                global::Java.Interop.EventHelper.AddEventHandler<global::IO.Telrivo.Poiclib.ITelrivoManagerListener, ITelrivoManagerListenerImplementor>(
                        ref weak_implementor_SetEventListener,
                        __CreateITelrivoManagerListenerImplementor,
                        this.SetEventListener,
                        __h => __h.OnBdAddrRangeSyncFailedHandler += value);
            }
            remove
            {
                // Removes value from the handler. When __IsEmpty reports that no handlers remain
                // on the implementor, the lambda calls SetEventListener(null) to unregister it.
                global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Telrivo.Poiclib.ITelrivoManagerListener, ITelrivoManagerListenerImplementor>(
                        ref weak_implementor_SetEventListener,
                        global::IO.Telrivo.Poiclib.ITelrivoManagerListenerImplementor.__IsEmpty,
                        (_) => this.SetEventListener (null),
                        __h => __h.OnBdAddrRangeSyncFailedHandler -= value);
            }
        }

        /// <summary>
        /// Uses the same shared implementor as the other events; only the handler it attaches to
        /// differs.
        /// </summary>
        public event EventHandler<global::IO.Telrivo.Poiclib.BluetoothStateChangeEventArgs> BluetoothStateChange
        {
            add
            {
                global::Java.Interop.EventHelper.AddEventHandler<global::IO.Telrivo.Poiclib.ITelrivoManagerListener, ITelrivoManagerListenerImplementor>(
                        ref weak_implementor_SetEventListener,
                        __CreateITelrivoManagerListenerImplementor,
                        this.SetEventListener,
                        __h => __h.OnBluetoothStateChangeHandler += value);
            }
            remove
            {
                // Unregistering happens only when no handlers of any of the five events remain,
                // because all of them share one implementor.
                global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Telrivo.Poiclib.ITelrivoManagerListener, ITelrivoManagerListenerImplementor>(
                        ref weak_implementor_SetEventListener,
                        global::IO.Telrivo.Poiclib.ITelrivoManagerListenerImplementor.__IsEmpty,
                        (_) => this.SetEventListener (null),
                        __h => __h.OnBluetoothStateChangeHandler -= value);
            }
        }

        public event EventHandler<global::IO.Telrivo.Poiclib.DiscoverEventArgs> Discover
        {
            add
            {
                // Adds to OnDiscoverHandler on the shared implementor, creating and registering
                // the implementor first if none is alive.
                global::Java.Interop.EventHelper.AddEventHandler<global::IO.Telrivo.Poiclib.ITelrivoManagerListener, ITelrivoManagerListenerImplementor>(
                        ref weak_implementor_SetEventListener,
                        __CreateITelrivoManagerListenerImplementor,
                        this.SetEventListener,
                        __h => __h.OnDiscoverHandler += value);
            }
            remove
            {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Telrivo.Poiclib.ITelrivoManagerListener, ITelrivoManagerListenerImplementor>(
                        ref weak_implementor_SetEventListener,
                        global::IO.Telrivo.Poiclib.ITelrivoManagerListenerImplementor.__IsEmpty,
                        (_) => this.SetEventListener (null),
                        __h => __h.OnDiscoverHandler -= value);
            }
        }

        public event EventHandler<global::IO.Telrivo.Poiclib.FoundUnknownButtonEventArgs> FoundUnknownButton
        {
            add
            {
                // Adds to OnFoundUnknownButtonHandler through the same create-or-reuse path.
                global::Java.Interop.EventHelper.AddEventHandler<global::IO.Telrivo.Poiclib.ITelrivoManagerListener, ITelrivoManagerListenerImplementor>(
                        ref weak_implementor_SetEventListener,
                        __CreateITelrivoManagerListenerImplementor,
                        this.SetEventListener,
                        __h => __h.OnFoundUnknownButtonHandler += value);
            }
            remove
            {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Telrivo.Poiclib.ITelrivoManagerListener, ITelrivoManagerListenerImplementor>(
                        ref weak_implementor_SetEventListener,
                        global::IO.Telrivo.Poiclib.ITelrivoManagerListenerImplementor.__IsEmpty,
                        (_) => this.SetEventListener (null),
                        __h => __h.OnFoundUnknownButtonHandler -= value);
            }
        }

        public event EventHandler<global::IO.Telrivo.Poiclib.StartScanFailedEventArgs> StartScanFailed
        {
            add
            {
                // Adds to OnStartScanFailedHandler through the same create-or-reuse path.
                global::Java.Interop.EventHelper.AddEventHandler<global::IO.Telrivo.Poiclib.ITelrivoManagerListener, ITelrivoManagerListenerImplementor>(
                        ref weak_implementor_SetEventListener,
                        __CreateITelrivoManagerListenerImplementor,
                        this.SetEventListener,
                        __h => __h.OnStartScanFailedHandler += value);
            }
            remove
            {
                // Removes from OnStartScanFailedHandler and clears the Java listener once the
                // shared implementor is empty.
                global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Telrivo.Poiclib.ITelrivoManagerListener, ITelrivoManagerListenerImplementor>(
                        ref weak_implementor_SetEventListener,
                        global::IO.Telrivo.Poiclib.ITelrivoManagerListenerImplementor.__IsEmpty,
                        (_) => this.SetEventListener (null),
                        __h => __h.OnStartScanFailedHandler -= value);
            }
        }

        global::IO.Telrivo.Poiclib.ITelrivoManagerListenerImplementor __CreateITelrivoManagerListenerImplementor()
        {
            // AddEventHandler calls this only when no live implementor is held. The new
            // implementor is built with this manager instance.
            return new ITelrivoManagerListenerImplementor(this);
        }
    }
}
