/*
 * Exposes a Java positioner class to C# by routing managed calls into Java through JNI, and Java
 * callbacks back into managed code. Each call from C# puts its JNI arguments on the stack, looks
 * up the Java method through the shared _members table by a "name.signature" string, and keeps the
 * argument wrappers alive until Java returns. In the other direction, each bound method has a
 * lazily cached delegate that the runtime registers as a native method. Its static n_ callback
 * resolves managed wrappers for the raw handles and calls the virtual C# method, so managed
 * overrides see Java's calls. The public constructor must create and attach the Java object before
 * any other member is used.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Runtime;
using Com.Drateza.Caching;
using Com.Drateza.Positioning.Realtime.Online;
using Com.Drateza.Scanner;
using Java.Interop;
using Java.Lang;
using Java.Util;
namespace Com.Drateza.Positioning.Realtime.Online
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.positioning.realtime.online']/class[@name='RFPositioner']"
    [global::Android.Runtime.Register("com/drateza/positioning/realtime/online/RFPositioner", DoNotGenerateAcw = true)]
    public class RFPositioner : global::Com.Drateza.Positioning.DratezaPositioner, global::Com.Drateza.Caching.IAPIRequestDelegate, global::Com.Drateza.Positioning.IDratezaPositioningListener, global::Com.Drateza.Scanner.IDratezaBeaconScannerListener
    {
        /// <summary>
        /// Per-type member table shared by all instances, bound to the Java class name and to this
        /// managed type. Every InstanceMethods call below finds its Java method through this table
        /// by the exact "name.signature" string it passes. A string that differs from the Java
        /// declaration fails only at run time, not at compile time.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/drateza/positioning/realtime/online/RFPositioner", typeof(RFPositioner));

        /// <summary>
        /// Hides the base class's class_ref with the JNI class handle of this class. Code asking
        /// this type for its Java class therefore gets this class, not the base positioner's.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the per-type member table to the Java.Lang.Object infrastructure. It is hidden
        /// from the debugger and the editor because callers are not meant to use it directly.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType mark this class as the binding boundary. The runtime
        /// compares an instance's actual type against them when deciding how to dispatch calls.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns the managed type recorded in _members, which is RFPositioner itself. Subclasses
        /// that do not override this still report this class as the boundary.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java instance that reaches managed code without a managed
        /// peer. The transfer value says whether the wrapper takes over the JNI reference it is
        /// given or only borrows it.
        /// </summary>
        protected RFPositioner(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.positioning.realtime.online']/class[@name='RFPositioner']/constructor[@name='RFPositioner' and count(parameter)=2 and parameter[1][@type='com.drateza.maps.DratezaMap'] and parameter[2][@type='com.drateza.scanner.DratezaBeaconScanner']]"
        [global::Android.Runtime.Register(".ctor", "(Lcom/drateza/maps/DratezaMap;Lcom/drateza/scanner/DratezaBeaconScanner;)V", "")]
        public unsafe RFPositioner(global::Com.Drateza.Maps.DratezaMap? p0, global::Com.Drateza.Scanner.DratezaBeaconScanner? p1) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already attached to this instance, for
            // example when Java created it first. The constructor then returns early instead of
            // creating a second Java object.
            if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                return;

            try
            {
                // Two argument slots on the stack, valid only while this method runs. A null p0 or
                // p1 is sent to Java as a null reference (IntPtr.Zero).
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                // Passing the runtime type rather than typeof(RFPositioner) lets a managed
                // subclass get an instance of its own Java class. Creation is split into a start
                // step and a finish step so the new handle can be attached between them.
                var __rm = _members.InstanceMethods.StartCreateInstance("(Lcom/drateza/maps/DratezaMap;Lcom/drateza/scanner/DratezaBeaconScanner;)V", ((object)this).GetType(), __args);
                // TransferLocalRef gives this object ownership of the returned local reference.
                // Without this step the instance would have no Java peer, and every later call
                // through Handle would target a null object.
                SetHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs only after SetHandle, so any callback Java makes during construction can
                // already find this managed peer.
                _members.InstanceMethods.FinishCreateInstance("(Lcom/drateza/maps/DratezaMap;Lcom/drateza/scanner/DratezaBeaconScanner;)V", this, __args);
            }
            finally
            {
                // Keeps both managed wrappers reachable until the JNI call has finished. Their
                // Java references then cannot be released by garbage collection while the raw
                // handles are still in use.
                global::System.GC.KeepAlive(p0);
                global::System.GC.KeepAlive(p1);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.online']/class[@name='RFPositioner']/method[@name='didChangeNearestBeacon' and count(parameter)=2 and parameter[1][@type='com.drateza.scanner.DratezaBeaconScanner'] and parameter[2][@type='com.drateza.scanner.DratezaRangedBeacon']]"
        [global::Android.Runtime.Register("didChangeNearestBeacon", "(Lcom/drateza/scanner/DratezaBeaconScanner;Lcom/drateza/scanner/DratezaRangedBeacon;)V", "GetDidChangeNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_Handler")]
        public virtual unsafe void DidChangeNearestBeacon(global::Com.Drateza.Scanner.DratezaBeaconScanner? p0, global::Com.Drateza.Scanner.DratezaRangedBeacon? p1)
        {
            // Forwards to the Java didChangeNearestBeacon. Suppose a managed subclass overrides
            // this method and calls base. The member table then targets this class's Java
            // implementation directly instead of dispatching virtually, which would route straight
            // back into the override and loop.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                // Throws if the Java method throws, after the finally block has run.
                _members.InstanceMethods.InvokeVirtualVoidMethod("didChangeNearestBeacon.(Lcom/drateza/scanner/DratezaBeaconScanner;Lcom/drateza/scanner/DratezaRangedBeacon;)V", this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(p0);
                global::System.GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// Caches the marshalling delegate. It stays null until the runtime first asks the handler
        /// named in the Register attribute for it.
        /// </summary>
        static Delegate? cb_didChangeNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_;
#pragma warning disable 0169
        /// <summary>
        /// Returns the same delegate on every call after the first, so one wrapper serves every
        /// instance.
        /// </summary>
        static Delegate GetDidChangeNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_Handler()
        {
            // JNINativeWrapper.CreateDelegate wraps the static callback so it can be registered as
            // a JNI native method. The cast fixes the shape to environment, receiver and two
            // object references, returning void.
            if (cb_didChangeNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_ == null)
                cb_didChangeNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_DidChangeNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_);
            return cb_didChangeNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_;
        }

        /// <summary>
        /// Entry point that Java calls. It resolves the managed peer of the receiver and wrappers
        /// for both arguments without taking ownership of the references Java passed. It then calls
        /// the virtual method, so a managed override runs. A null Java argument reaches the method
        /// as null.
        /// </summary>
        static void n_DidChangeNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Com.Drateza.Positioning.Realtime.Online.RFPositioner? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Online.RFPositioner>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Drateza.Scanner.DratezaBeaconScanner? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.DratezaBeaconScanner>(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Drateza.Scanner.DratezaRangedBeacon? p1 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.DratezaRangedBeacon>(native_p1, JniHandleOwnership.DoNotTransfer);
            // Because the call is virtual, an override in a managed subclass handles Java's
            // callback instead of this class's forwarding method.
            __this.DidChangeNearestBeacon(p0, p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.online']/class[@name='RFPositioner']/method[@name='didRangeBeacons' and count(parameter)=2 and parameter[1][@type='com.drateza.scanner.DratezaBeaconScanner'] and parameter[2][@type='java.util.List']]"
        [global::Android.Runtime.Register("didRangeBeacons", "(Lcom/drateza/scanner/DratezaBeaconScanner;Ljava/util/List;)V", "GetDidRangeBeacons_Lcom_drateza_scanner_DratezaBeaconScanner_Ljava_util_List_Handler")]
        public virtual unsafe void DidRangeBeacons(global::Com.Drateza.Scanner.DratezaBeaconScanner? p0, global::System.Collections.Generic.IList<global::Com.Drateza.Scanner.DratezaRangedBeacon?>? p1)
        {
            // Converts the managed list into a JNI local reference to a Java list. This happens
            // before the try block so the finally block can always release it. A null list gives
            // IntPtr.Zero and arrives in Java as null.
            global::System.IntPtr native_p1 = global::Android.Runtime.JavaList<global::Com.Drateza.Scanner.DratezaRangedBeacon?>.ToLocalJniHandle(p1);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                // The list slot takes the raw handle made above rather than a wrapper's Handle.
                __args[1] = new JniArgumentValue(native_p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod("didRangeBeacons.(Lcom/drateza/scanner/DratezaBeaconScanner;Ljava/util/List;)V", this, __args);
            }
            finally
            {
                // Frees the local reference made for the list. Local reference slots are limited,
                // so leaking one on every call could exhaust them.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p1);
                global::System.GC.KeepAlive(p0);
                // p1 stays reachable as well, because the list handle may come from p1's own Java
                // object.
                global::System.GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// Delegate cache for didRangeBeacons. It is filled on first request and then reused.
        /// </summary>
        static Delegate? cb_didRangeBeacons_Lcom_drateza_scanner_DratezaBeaconScanner_Ljava_util_List_;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute above, which is how the runtime finds it.
        /// </summary>
        static Delegate GetDidRangeBeacons_Lcom_drateza_scanner_DratezaBeaconScanner_Ljava_util_List_Handler()
        {
            // Uses the same two-object, void shape as the nearest-beacon handler. The second
            // object here is a Java list.
            if (cb_didRangeBeacons_Lcom_drateza_scanner_DratezaBeaconScanner_Ljava_util_List_ == null)
                cb_didRangeBeacons_Lcom_drateza_scanner_DratezaBeaconScanner_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_DidRangeBeacons_Lcom_drateza_scanner_DratezaBeaconScanner_Ljava_util_List_);
            return cb_didRangeBeacons_Lcom_drateza_scanner_DratezaBeaconScanner_Ljava_util_List_;
        }

        /// <summary>
        /// Called from Java with a java.util.List handle that Java still owns.
        /// </summary>
        static void n_DidRangeBeacons_Lcom_drateza_scanner_DratezaBeaconScanner_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Com.Drateza.Positioning.Realtime.Online.RFPositioner? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Online.RFPositioner>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Drateza.Scanner.DratezaBeaconScanner? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.DratezaBeaconScanner>(native_p0, JniHandleOwnership.DoNotTransfer);
            // FromJniHandle presents the Java list to managed code as an IList without taking
            // ownership of Java's reference.
            global::System.Collections.Generic.IList<global::Com.Drateza.Scanner.DratezaRangedBeacon?>? p1 = global::Android.Runtime.JavaList<global::Com.Drateza.Scanner.DratezaRangedBeacon?>.FromJniHandle(native_p1, JniHandleOwnership.DoNotTransfer);
            // An override receives the wrapped Java list, so reading it goes back through JNI.
            __this.DidRangeBeacons(p0, p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.online']/class[@name='RFPositioner']/method[@name='initializedPositioningEngine' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.Exception']]"
        [global::Android.Runtime.Register("initializedPositioningEngine", "(ZLjava/lang/Exception;)V", "GetInitializedPositioningEngine_ZLjava_lang_Exception_Handler")]
        public virtual unsafe void InitializedPositioningEngine(bool p0, global::Java.Lang.Exception? p1)
        {
            // The boolean needs no handle and no KeepAlive, because it is a value. Only the
            // exception wrapper is kept alive.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                // Cast to Throwable to reach Handle, because in the binding Java exceptions derive
                // from Throwable, not from Java.Lang.Object.
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable)p1).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("initializedPositioningEngine.(ZLjava/lang/Exception;)V", this, __args);
            }
            finally
            {
                // Only p1 is kept alive, since p0 is a plain bool.
                global::System.GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// Delegate cache for initializedPositioningEngine.
        /// </summary>
        static Delegate? cb_initializedPositioningEngine_ZLjava_lang_Exception_;
#pragma warning disable 0169
        /// <summary>
        /// Returns the cached delegate, creating it on first use.
        /// </summary>
        static Delegate GetInitializedPositioningEngine_ZLjava_lang_Exception_Handler()
        {
            // _JniMarshal_PPZL_V matches a native method that takes a jboolean followed by one
            // object reference, after the environment and receiver.
            if (cb_initializedPositioningEngine_ZLjava_lang_Exception_ == null)
                cb_initializedPositioningEngine_ZLjava_lang_Exception_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZL_V)n_InitializedPositioningEngine_ZLjava_lang_Exception_);
            return cb_initializedPositioningEngine_ZLjava_lang_Exception_;
        }

        /// <summary>
        /// Here p0 arrives already as a bool and is passed through unchanged. Only the exception
        /// needs to be resolved.
        /// </summary>
        static void n_InitializedPositioningEngine_ZLjava_lang_Exception_(IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
        {
            global::Com.Drateza.Positioning.Realtime.Online.RFPositioner? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Online.RFPositioner>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // A null exception handle becomes a null p1, so an override must accept a missing
            // exception.
            global::Java.Lang.Exception? p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception>(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.InitializedPositioningEngine(p0, p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.online']/class[@name='RFPositioner']/method[@name='isValidNearestBeacon' and count(parameter)=2 and parameter[1][@type='com.drateza.scanner.DratezaBeaconScanner'] and parameter[2][@type='com.drateza.scanner.DratezaRangedBeacon']]"
        [global::Android.Runtime.Register("isValidNearestBeacon", "(Lcom/drateza/scanner/DratezaBeaconScanner;Lcom/drateza/scanner/DratezaRangedBeacon;)Z", "GetIsValidNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_Handler")]
        public virtual unsafe bool IsValidNearestBeacon(global::Com.Drateza.Scanner.DratezaBeaconScanner? p0, global::Com.Drateza.Scanner.DratezaRangedBeacon? p1)
        {
            // Returns the Java method's boolean result unchanged. The finally block still runs
            // after the result is read, so both wrappers stay alive through the whole call.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                // InvokeVirtualBooleanMethod converts the Java jboolean result into a C# bool.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("isValidNearestBeacon.(Lcom/drateza/scanner/DratezaBeaconScanner;Lcom/drateza/scanner/DratezaRangedBeacon;)Z", this, __args);
                return __rm;
            }
            finally
            {
                global::System.GC.KeepAlive(p0);
                global::System.GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// Delegate cache for isValidNearestBeacon.
        /// </summary>
        static Delegate? cb_isValidNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_;
#pragma warning disable 0169
        /// <summary>
        /// Returns the cached delegate, creating it on first use.
        /// </summary>
        static Delegate GetIsValidNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_Handler()
        {
            // _JniMarshal_PPLL_Z has the same two object arguments as the nearest-beacon handler
            // but returns a boolean, so the two delegate types are not interchangeable.
            if (cb_isValidNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_ == null)
                cb_isValidNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_Z)n_IsValidNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_);
            return cb_isValidNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_;
        }

        /// <summary>
        /// Java receives the bool returned by the managed method, which may be an override, as the
        /// result of the native method.
        /// </summary>
        static bool n_IsValidNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Com.Drateza.Positioning.Realtime.Online.RFPositioner? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Online.RFPositioner>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Drateza.Scanner.DratezaBeaconScanner? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.DratezaBeaconScanner>(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Drateza.Scanner.DratezaRangedBeacon? p1 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.DratezaRangedBeacon>(native_p1, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.IsValidNearestBeacon(p0, p1);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.online']/class[@name='RFPositioner']/method[@name='onStart' and count(parameter)=0]"
        [global::Android.Runtime.Register("onStart", "()V", "GetOnStartHandler")]
        public override unsafe void OnStart()
        {
            // Takes no arguments, so null is passed instead of an argument array and nothing needs
            // to be kept alive. Because this is an override, a call through a base-typed reference
            // still binds to this class's Java onStart.
            _members.InstanceMethods.InvokeVirtualVoidMethod("onStart.()V", this, null);
        }

        /// <summary>
        /// Delegate cache for onStart.
        /// </summary>
        static Delegate? cb_onStart;
#pragma warning disable 0169
        /// <summary>
        /// Named GetOnStartHandler in the Register attribute; the handler name must match it
        /// exactly.
        /// </summary>
        static Delegate GetOnStartHandler()
        {
            // _JniMarshal_PP_V carries only the environment and the receiver.
            if (cb_onStart == null)
                cb_onStart = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_OnStart);
            return cb_onStart;
        }

        /// <summary>
        /// Resolves the receiver and calls OnStart virtually, so Java's onStart reaches a managed
        /// override if one exists.
        /// </summary>
        static void n_OnStart(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Drateza.Positioning.Realtime.Online.RFPositioner? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Online.RFPositioner>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnStart();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.online']/class[@name='RFPositioner']/method[@name='onStop' and count(parameter)=0]"
        [global::Android.Runtime.Register("onStop", "()V", "GetOnStopHandler")]
        public override unsafe void OnStop()
        {
            // Same pattern as OnStart: no arguments, null in place of the argument array, and an
            // override of the base wrapper.
            _members.InstanceMethods.InvokeVirtualVoidMethod("onStop.()V", this, null);
        }

        /// <summary>
        /// Delegate cache for onStop.
        /// </summary>
        static Delegate? cb_onStop;
#pragma warning disable 0169
        /// <summary>
        /// Returns the cached delegate, creating it on first use.
        /// </summary>
        static Delegate GetOnStopHandler()
        {
            // Shares the receiver-only _JniMarshal_PP_V shape with the onStart handler.
            if (cb_onStop == null)
                cb_onStop = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_OnStop);
            return cb_onStop;
        }

        /// <summary>
        /// Calls OnStop virtually for the receiver Java passed.
        /// </summary>
        static void n_OnStop(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Drateza.Positioning.Realtime.Online.RFPositioner? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Online.RFPositioner>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnStop();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.online']/class[@name='RFPositioner']/method[@name='receivedException' and count(parameter)=3 and parameter[1][@type='com.drateza.caching.APIRequestException'] and parameter[2][@type='com.drateza.caching.APIRequest'] and parameter[3][@type='java.lang.Object']]"
        [global::Android.Runtime.Register("receivedException", "(Lcom/drateza/caching/APIRequestException;Lcom/drateza/caching/APIRequest;Ljava/lang/Object;)V", "GetReceivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_Handler")]
        public virtual unsafe void ReceivedException(global::Com.Drateza.Caching.APIRequestException? p0, global::Com.Drateza.Caching.APIRequest? p1, global::Java.Lang.Object? p2)
        {
            // Three argument slots on the stack, filled in Java parameter order: exception,
            // request, then an untyped object.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                // The exception argument is cast to Throwable, as in InitializedPositioningEngine.
                // The request and the third argument are plain Java objects.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable)p0).Handle);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p2).Handle);
                // Any of the three may be null and is sent to Java as a null reference.
                _members.InstanceMethods.InvokeVirtualVoidMethod("receivedException.(Lcom/drateza/caching/APIRequestException;Lcom/drateza/caching/APIRequest;Ljava/lang/Object;)V", this, __args);
            }
            finally
            {
                // All three wrappers stay reachable until Java returns.
                global::System.GC.KeepAlive(p0);
                global::System.GC.KeepAlive(p1);
                global::System.GC.KeepAlive(p2);
            }
        }

        /// <summary>
        /// Delegate cache for receivedException.
        /// </summary>
        static Delegate? cb_receivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_;
#pragma warning disable 0169
        /// <summary>
        /// Returns the cached delegate, creating it on first use.
        /// </summary>
        static Delegate GetReceivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_Handler()
        {
            // _JniMarshal_PPLLL_V takes three object references after the environment and receiver
            // and returns void.
            if (cb_receivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_ == null)
                cb_receivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_V)n_ReceivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_);
            return cb_receivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_;
        }

        /// <summary>
        /// The first argument is resolved as the exception type and the last as a plain
        /// Java.Lang.Object. An override therefore gets whatever managed wrapper the runtime picks
        /// for that Java instance.
        /// </summary>
        static void n_ReceivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            global::Com.Drateza.Positioning.Realtime.Online.RFPositioner? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Online.RFPositioner>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Drateza.Caching.APIRequestException? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Caching.APIRequestException>(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Drateza.Caching.APIRequest? p1 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Caching.APIRequest>(native_p1, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Object? p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_p2, JniHandleOwnership.DoNotTransfer);
            __this.ReceivedException(p0, p1, p2);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.online']/class[@name='RFPositioner']/method[@name='receivedResponse' and count(parameter)=4 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='boolean'] and parameter[3][@type='com.drateza.caching.APIRequest'] and parameter[4][@type='java.lang.Object']]"
        [global::Android.Runtime.Register("receivedResponse", "(Ljava/lang/Object;ZLcom/drateza/caching/APIRequest;Ljava/lang/Object;)Z", "GetReceivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_Handler")]
        public virtual unsafe bool ReceivedResponse(global::Java.Lang.Object? p0, bool p1, global::Com.Drateza.Caching.APIRequest? p2, global::Java.Lang.Object? p3)
        {
            // Four argument slots. Their order (object, boolean, request, object) must match the
            // Java signature exactly, because a mismatch is not caught at compile time.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                // p1 is the only value argument and is encoded directly, which is why it is
                // missing from the KeepAlive list below.
                __args[1] = new JniArgumentValue(p1);
                __args[2] = new JniArgumentValue((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p2).Handle);
                __args[3] = new JniArgumentValue((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p3).Handle);
                // The Java boolean result is returned as is.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("receivedResponse.(Ljava/lang/Object;ZLcom/drateza/caching/APIRequest;Ljava/lang/Object;)Z", this, __args);
                return __rm;
            }
            finally
            {
                global::System.GC.KeepAlive(p0);
                global::System.GC.KeepAlive(p2);
                global::System.GC.KeepAlive(p3);
            }
        }

        /// <summary>
        /// Delegate cache for receivedResponse.
        /// </summary>
        static Delegate? cb_receivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_;
#pragma warning disable 0169
        /// <summary>
        /// Returns the cached delegate, creating it on first use.
        /// </summary>
        static Delegate GetReceivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_Handler()
        {
            // _JniMarshal_PPLZLL_Z follows the same order: object, jboolean, two objects, with a
            // boolean result.
            if (cb_receivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_ == null)
                cb_receivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLZLL_Z)n_ReceivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_);
            return cb_receivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_;
        }

        /// <summary>
        /// Resolves the object arguments at the positions Java passed them and forwards p1
        /// unchanged. The managed method's bool becomes the value Java receives.
        /// </summary>
        static bool n_ReceivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, IntPtr native_p2, IntPtr native_p3)
        {
            global::Com.Drateza.Positioning.Realtime.Online.RFPositioner? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Online.RFPositioner>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Java.Lang.Object? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Drateza.Caching.APIRequest? p2 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Caching.APIRequest>(native_p2, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Object? p3 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_p3, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.ReceivedResponse(p0, p1, p2, p3);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.online']/class[@name='RFPositioner']/method[@name='setDratezaPositioner' and count(parameter)=1 and parameter[1][@type='com.drateza.positioning.DratezaPositioner']]"
        [global::Android.Runtime.Register("setDratezaPositioner", "(Lcom/drateza/positioning/DratezaPositioner;)V", "GetSetDratezaPositioner_Lcom_drateza_positioning_DratezaPositioner_Handler")]
        public virtual unsafe void SetDratezaPositioner(global::Com.Drateza.Positioning.DratezaPositioner? p0)
        {
            try
            {
                // One argument slot. The positioner passed may be any wrapper of the base
                // positioner type, including an RFPositioner.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                // Passing null sends a Java null to setDratezaPositioner.
                _members.InstanceMethods.InvokeVirtualVoidMethod("setDratezaPositioner.(Lcom/drateza/positioning/DratezaPositioner;)V", this, __args);
            }
            finally
            {
                // Keeps the passed positioner reachable for the length of the call.
                global::System.GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Delegate cache for setDratezaPositioner.
        /// </summary>
        static Delegate? cb_setDratezaPositioner_Lcom_drateza_positioning_DratezaPositioner_;
#pragma warning disable 0169
        /// <summary>
        /// Returns the cached delegate, creating it on first use.
        /// </summary>
        static Delegate GetSetDratezaPositioner_Lcom_drateza_positioning_DratezaPositioner_Handler()
        {
            // _JniMarshal_PPL_V takes a single object reference after the environment and
            // receiver.
            if (cb_setDratezaPositioner_Lcom_drateza_positioning_DratezaPositioner_ == null)
                cb_setDratezaPositioner_Lcom_drateza_positioning_DratezaPositioner_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetDratezaPositioner_Lcom_drateza_positioning_DratezaPositioner_);
            return cb_setDratezaPositioner_Lcom_drateza_positioning_DratezaPositioner_;
        }

        /// <summary>
        /// A null positioner handle from Java reaches the managed method as null.
        /// </summary>
        static void n_SetDratezaPositioner_Lcom_drateza_positioning_DratezaPositioner_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Drateza.Positioning.Realtime.Online.RFPositioner? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Online.RFPositioner>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Drateza.Positioning.DratezaPositioner? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.DratezaPositioner>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetDratezaPositioner(p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.online']/class[@name='RFPositioner']/method[@name='unknownLocation' and count(parameter)=0]"
        [global::Android.Runtime.Register("unknownLocation", "()V", "GetUnknownLocationHandler")]
        public virtual unsafe void UnknownLocation()
        {
            // Introduced by this class as virtual rather than override, unlike OnStart and OnStop.
            // It has no arguments, so there is nothing to keep alive.
            _members.InstanceMethods.InvokeVirtualVoidMethod("unknownLocation.()V", this, null);
        }

        /// <summary>
        /// Delegate cache for unknownLocation.
        /// </summary>
        static Delegate? cb_unknownLocation;
#pragma warning disable 0169
        /// <summary>
        /// Returns the cached delegate, creating it on first use.
        /// </summary>
        static Delegate GetUnknownLocationHandler()
        {
            // Uses the same receiver-only shape as the onStart and onStop handlers.
            if (cb_unknownLocation == null)
                cb_unknownLocation = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_UnknownLocation);
            return cb_unknownLocation;
        }

        /// <summary>
        /// Calls UnknownLocation virtually for the receiver Java passed.
        /// </summary>
        static void n_UnknownLocation(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Drateza.Positioning.Realtime.Online.RFPositioner? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Online.RFPositioner>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.UnknownLocation();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.online']/class[@name='RFPositioner']/method[@name='updatedPosition' and count(parameter)=1 and parameter[1][@type='com.drateza.maps.FloorPosition']]"
        [global::Android.Runtime.Register("updatedPosition", "(Lcom/drateza/maps/FloorPosition;)V", "GetUpdatedPosition_Lcom_drateza_maps_FloorPosition_Handler")]
        public virtual unsafe void UpdatedPosition(global::Com.Drateza.Maps.FloorPosition? p0)
        {
            try
            {
                // One argument slot. A null position is sent as a Java null.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("updatedPosition.(Lcom/drateza/maps/FloorPosition;)V", this, __args);
            }
            finally
            {
                // Keeps the position wrapper alive until Java returns.
                global::System.GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Delegate cache for updatedPosition.
        /// </summary>
        static Delegate? cb_updatedPosition_Lcom_drateza_maps_FloorPosition_;
#pragma warning disable 0169
        /// <summary>
        /// Returns the cached delegate, creating it on first use.
        /// </summary>
        static Delegate GetUpdatedPosition_Lcom_drateza_maps_FloorPosition_Handler()
        {
            // Shares the single-object _JniMarshal_PPL_V shape with the setDratezaPositioner
            // handler.
            if (cb_updatedPosition_Lcom_drateza_maps_FloorPosition_ == null)
                cb_updatedPosition_Lcom_drateza_maps_FloorPosition_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_UpdatedPosition_Lcom_drateza_maps_FloorPosition_);
            return cb_updatedPosition_Lcom_drateza_maps_FloorPosition_;
        }

        /// <summary>
        /// Resolves the receiver and the position without taking ownership of Java's references,
        /// then calls UpdatedPosition virtually so a managed override gets each position Java
        /// reports.
        /// </summary>
        static void n_UpdatedPosition_Lcom_drateza_maps_FloorPosition_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Drateza.Positioning.Realtime.Online.RFPositioner? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Online.RFPositioner>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Drateza.Maps.FloorPosition? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.FloorPosition>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.UpdatedPosition(p0);
        }
#pragma warning restore 0169

    }
}
