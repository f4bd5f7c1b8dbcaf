/*
 * Lets .NET code call the Java class com/drateza/analytics/AnalyticsService, and lets Java call
 * back into managed overrides of its methods. Static fields and static methods go through
 * _members.StaticFields and _members.StaticMethods. Instance methods go through
 * JniPeerMembers.InstanceMethods, each looked up by a constant "name.signature" id. Every virtual
 * Java method has three helpers: a cached static delegate, a Get...Handler that builds it on first
 * request, and an n_ entry point that turns raw JNI handles back into managed objects and calls
 * the virtual member. Outbound calls pack arguments into a stack-allocated JniArgumentValue array,
 * send null objects as IntPtr.Zero, and hold the managed wrappers alive with GC.KeepAlive until
 * the Java call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

#nullable restore
namespace Com.Drateza.Analytics {

	/// <java-name>
	/// com/drateza/analytics/AnalyticsService
	/// </java-name>
	[global::Android.Runtime.Register ("com/drateza/analytics/AnalyticsService", DoNotGenerateAcw=true)]
	public class AnalyticsService : global::Java.Lang.Object, global::Com.Drateza.Caching.IAPIRequestDelegate, global::Com.Drateza.Positioning.IDratezaPositioningListener, global::Com.Drateza.Scanner.IDratezaBeaconScannerListener {

		/// <summary>
		/// AnalyticsService wraps the Java class com/drateza/analytics/AnalyticsService.
		/// DoNotGenerateAcw means no Java stub is generated for it, so the Java class has to come
		/// from the bound library. _members caches the class and resolves every field and method
		/// below by a "name.signature" id.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/analytics/AnalyticsService", typeof (AnalyticsService));

		/// <summary>
		/// Reads and writes the Java static long field ADD_POSITION_INTERVAL. The ".J" suffix is
		/// the JNI type code for long, so it has to match the C# long type and the Int64 getter
		/// used here. A set changes the value on the Java class itself, so every Java and managed
		/// user of the class sees it.
		/// </summary>
		[global::Android.Runtime.Register ("ADD_POSITION_INTERVAL")]
		public static long AddPositionInterval {
			get {
				const string __id = "ADD_POSITION_INTERVAL.J";
				return _members.StaticFields.GetInt64Value (__id);
			}
			set {
				const string __id = "ADD_POSITION_INTERVAL.J";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		/// <summary>
		/// Follows the same pattern as AddPositionInterval for the static int field
		/// FLUSH_UPDATES_INTERVAL. Here ".I" is the JNI code for int, so the getter must use the
		/// 32-bit GetInt32Value and the setter passes an int.
		/// </summary>
		[global::Android.Runtime.Register ("FLUSH_UPDATES_INTERVAL")]
		public static int FlushUpdatesInterval {
			get {
				const string __id = "FLUSH_UPDATES_INTERVAL.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "FLUSH_UPDATES_INTERVAL.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the peer type that _members resolved. The
		/// handle belongs to _members, so callers only borrow it and must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the shared _members, so every InvokeVirtual call in this class resolves ids
		/// through one cache of looked-up methods. The attributes only hide the property from the
		/// debugger and the editor.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this wrapper stands for. Both are read from _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. The transfer value tells the base whether the new
		/// wrapper takes over the handle (for example TransferLocalRef) or only borrows it. No
		/// public constructor is declared, so managed code gets instances from Instance or
		/// _instanceAlways rather than with new.
		/// </summary>
		protected AnalyticsService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Calls the static Java getInstance with no arguments. The returned local reference is
		/// handed to the wrapper with TransferLocalRef, so the wrapper owns it and nothing here
		/// deletes it. When Java returns null the handle is zero and the property yields null,
		/// which is why the type is nullable.
		/// </summary>
		public static unsafe global::Com.Drateza.Analytics.AnalyticsService? Instance {
			[global::Android.Runtime.Register ("getInstance", "()Lcom/drateza/analytics/AnalyticsService;", "")]
			get {
				const string __id = "getInstance.()Lcom/drateza/analytics/AnalyticsService;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Analytics.AnalyticsService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the delegate for n_GetPendingUpdates. It stays null until
		/// GetGetPendingUpdatesHandler first runs, and the same delegate is reused after that.
		/// </summary>
		static Delegate? cb_getPendingUpdates;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on PendingUpdates names this method as its connector, so the
		/// runtime finds it by name when it registers the native method for getPendingUpdates;
		/// renaming it breaks that link. _JniMarshal_PP_I describes the native shape: two pointers
		/// (JNI env and this) and an int result.
		/// </summary>
		static Delegate GetGetPendingUpdatesHandler ()
		{
			if (cb_getPendingUpdates == null)
				cb_getPendingUpdates = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPendingUpdates);
			return cb_getPendingUpdates;
		}

		/// <summary>
		/// Entry point Java calls for getPendingUpdates. It looks up the managed peer for
		/// native__this with DoNotTransfer, because that reference belongs to the JNI call, and
		/// returns whatever the virtual PendingUpdates yields, so a managed override decides the
		/// value.
		/// </summary>
		static int n_GetPendingUpdates (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Drateza.Analytics.AnalyticsService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.PendingUpdates;
		}
#pragma warning restore 0169

		public virtual unsafe int PendingUpdates {
			[global::Android.Runtime.Register ("getPendingUpdates", "()I", "GetGetPendingUpdatesHandler")]
			get {
				const string __id = "getPendingUpdates.()I";
				try {
					return JniPeerMembers.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for n__deinitialize, built lazily by Get_deinitializeHandler.
		/// </summary>
		static Delegate? cb__deinitialize;
#pragma warning disable 0169
		static Delegate Get_deinitializeHandler ()
		{
			if (cb__deinitialize == null)
				cb__deinitialize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n__deinitialize);
			return cb__deinitialize;
		}

		/// <summary>
		/// Java-side entry for _deinitialize. It resolves the managed peer and forwards to the
		/// virtual _deinitialize, so a managed override runs when Java calls it.
		/// </summary>
		static void n__deinitialize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Analytics.AnalyticsService __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Analytics.AnalyticsService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this._deinitialize ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java _deinitialize ()V on this instance with no arguments. What it tears down is
		/// decided by the Java class.
		/// </summary>
		[global::Android.Runtime.Register ("_deinitialize", "()V", "Get_deinitializeHandler")]
		public virtual unsafe void _deinitialize ()
		{
			const string __id = "_deinitialize.()V";
			try {
				JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the _hookToEngine entry point. _JniMarshal_PPL_V means env, this and
		/// one object reference, with no result.
		/// </summary>
		static Delegate? cb__hookToEngine_Lcom_drateza_positioning_realtime_DratezaPositioningEngine_;
#pragma warning disable 0169
		static Delegate Get_hookToEngine_Lcom_drateza_positioning_realtime_DratezaPositioningEngine_Handler ()
		{
			if (cb__hookToEngine_Lcom_drateza_positioning_realtime_DratezaPositioningEngine_ == null)
				cb__hookToEngine_Lcom_drateza_positioning_realtime_DratezaPositioningEngine_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n__hookToEngine_Lcom_drateza_positioning_realtime_DratezaPositioningEngine_);
			return cb__hookToEngine_Lcom_drateza_positioning_realtime_DratezaPositioningEngine_;
		}

		/// <summary>
		/// Turns native_p0 back into a DratezaPositioningEngine wrapper with DoNotTransfer, so the
		/// wrapper does not take over the call's JNI reference. A zero handle gives null, which the
		/// nullable parameter allows; the engine is then forwarded to the virtual _hookToEngine.
		/// </summary>
		static void n__hookToEngine_Lcom_drateza_positioning_realtime_DratezaPositioningEngine_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Analytics.AnalyticsService __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Analytics.AnalyticsService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Positioning.Realtime.DratezaPositioningEngine? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.DratezaPositioningEngine> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this._hookToEngine (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the engine to Java _hookToEngine on this instance. A null p0 is sent as
		/// IntPtr.Zero, which Java receives as null.
		/// </summary>
		[global::Android.Runtime.Register ("_hookToEngine", "(Lcom/drateza/positioning/realtime/DratezaPositioningEngine;)V", "Get_hookToEngine_Lcom_drateza_positioning_realtime_DratezaPositioningEngine_Handler")]
		public virtual unsafe void _hookToEngine (global::Com.Drateza.Positioning.Realtime.DratezaPositioningEngine? p0)
		{
			const string __id = "_hookToEngine.(Lcom/drateza/positioning/realtime/DratezaPositioningEngine;)V";
			try {
				// One slot for the single argument, allocated on the stack so nothing goes on the
				// heap and it is gone when the method returns. The slot count must match the
				// number of parameters in the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed p0 reachable until Java has returned. Without it, the wrapper
				// could be collected mid-call and its handle released while Java still uses it.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the _hookToScanner entry point, with the same shape as the engine
		/// hook.
		/// </summary>
		static Delegate? cb__hookToScanner_Lcom_drateza_scanner_DratezaBeaconScanner_;
#pragma warning disable 0169
		static Delegate Get_hookToScanner_Lcom_drateza_scanner_DratezaBeaconScanner_Handler ()
		{
			if (cb__hookToScanner_Lcom_drateza_scanner_DratezaBeaconScanner_ == null)
				cb__hookToScanner_Lcom_drateza_scanner_DratezaBeaconScanner_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n__hookToScanner_Lcom_drateza_scanner_DratezaBeaconScanner_);
			return cb__hookToScanner_Lcom_drateza_scanner_DratezaBeaconScanner_;
		}

		/// <summary>
		/// Does the same handle-to-wrapper conversion as the engine hook, here for a
		/// DratezaBeaconScanner.
		/// </summary>
		static void n__hookToScanner_Lcom_drateza_scanner_DratezaBeaconScanner_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Analytics.AnalyticsService __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Analytics.AnalyticsService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Scanner.DratezaBeaconScanner? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.DratezaBeaconScanner> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this._hookToScanner (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the scanner to Java _hookToScanner. Null goes across as IntPtr.Zero, and p0 is
		/// kept alive until the call returns.
		/// </summary>
		[global::Android.Runtime.Register ("_hookToScanner", "(Lcom/drateza/scanner/DratezaBeaconScanner;)V", "Get_hookToScanner_Lcom_drateza_scanner_DratezaBeaconScanner_Handler")]
		public virtual unsafe void _hookToScanner (global::Com.Drateza.Scanner.DratezaBeaconScanner? p0)
		{
			const string __id = "_hookToScanner.(Lcom/drateza/scanner/DratezaBeaconScanner;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Static, so the third Register argument is empty: there is no handler and managed code
		/// cannot override it. Calls Java _initialize ()V through _members.StaticMethods with no
		/// arguments.
		/// </summary>
		[global::Android.Runtime.Register ("_initialize", "()V", "")]
		public static unsafe void _initialize ()
		{
			const string __id = "_initialize.()V";
			try {
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

		/// <summary>
		/// Calls the static Java _instanceAlways and wraps the returned reference with
		/// TransferLocalRef, so the wrapper owns the local reference. A null result comes back as
		/// null.
		/// </summary>
		[global::Android.Runtime.Register ("_instanceAlways", "()Lcom/drateza/analytics/AnalyticsService;", "")]
		public static unsafe global::Com.Drateza.Analytics.AnalyticsService? _instanceAlways ()
		{
			const string __id = "_instanceAlways.()Lcom/drateza/analytics/AnalyticsService;";
			try {
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Analytics.AnalyticsService>(_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Passes p0 to the static _setEnabled as a JNI boolean (Z). A bool is a plain value, so it
		/// needs no GC.KeepAlive, unlike the object arguments elsewhere.
		/// </summary>
		[global::Android.Runtime.Register ("_setEnabled", "(Z)V", "")]
		public static unsafe void _setEnabled (bool p0)
		{
			const string __id = "_setEnabled.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the didChangeNearestBeacon entry point. _JniMarshal_PPLL_V takes
		/// env, this and two object references.
		/// </summary>
		static Delegate? cb_didChangeNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_;
#pragma warning disable 0169
		static Delegate GetDidChangeNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_Handler ()
		{
			if (cb_didChangeNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_ == null)
				cb_didChangeNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DidChangeNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_);
			return cb_didChangeNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_;
		}

		/// <summary>
		/// Resolves both native handles to wrappers with DoNotTransfer before forwarding. Either
		/// one is null if Java passed null.
		/// </summary>
		static void n_DidChangeNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Drateza.Analytics.AnalyticsService __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Analytics.AnalyticsService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Scanner.DratezaBeaconScanner? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.DratezaBeaconScanner> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Scanner.DratezaRangedBeacon? p1 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.DratezaRangedBeacon> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.DidChangeNearestBeacon (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java didChangeNearestBeacon with the scanner and the ranged beacon. Each is sent
		/// as IntPtr.Zero when null, and both are kept alive in the finally block.
		/// </summary>
		[global::Android.Runtime.Register ("didChangeNearestBeacon", "(Lcom/drateza/scanner/DratezaBeaconScanner;Lcom/drateza/scanner/DratezaRangedBeacon;)V", "GetDidChangeNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_Handler")]
		public virtual unsafe void DidChangeNearestBeacon (global::Com.Drateza.Scanner.DratezaBeaconScanner? p0, global::Com.Drateza.Scanner.DratezaRangedBeacon? p1)
		{
			const string __id = "didChangeNearestBeacon.(Lcom/drateza/scanner/DratezaBeaconScanner;Lcom/drateza/scanner/DratezaRangedBeacon;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for the didRangeBeacons entry point, with the same two-reference shape
		/// as didChangeNearestBeacon.
		/// </summary>
		static Delegate? cb_didRangeBeacons_Lcom_drateza_scanner_DratezaBeaconScanner_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetDidRangeBeacons_Lcom_drateza_scanner_DratezaBeaconScanner_Ljava_util_List_Handler ()
		{
			if (cb_didRangeBeacons_Lcom_drateza_scanner_DratezaBeaconScanner_Ljava_util_List_ == null)
				cb_didRangeBeacons_Lcom_drateza_scanner_DratezaBeaconScanner_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DidRangeBeacons_Lcom_drateza_scanner_DratezaBeaconScanner_Ljava_util_List_);
			return cb_didRangeBeacons_Lcom_drateza_scanner_DratezaBeaconScanner_Ljava_util_List_;
		}

		static void n_DidRangeBeacons_Lcom_drateza_scanner_DratezaBeaconScanner_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Drateza.Analytics.AnalyticsService __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Analytics.AnalyticsService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Scanner.DratezaBeaconScanner? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.DratezaBeaconScanner> (native_p0, JniHandleOwnership.DoNotTransfer);
			// JavaList.FromJniHandle presents the incoming java.util.List as an IList of
			// DratezaRangedBeacon. It uses DoNotTransfer, so the list reference still belongs to
			// the JNI call; a zero handle gives null.
			global::System.Collections.Generic.IList<global::Com.Drateza.Scanner.DratezaRangedBeacon>? p1 = global::Android.Runtime.JavaList<global::Com.Drateza.Scanner.DratezaRangedBeacon>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.DidRangeBeacons (p0, p1);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("didRangeBeacons", "(Lcom/drateza/scanner/DratezaBeaconScanner;Ljava/util/List;)V", "GetDidRangeBeacons_Lcom_drateza_scanner_DratezaBeaconScanner_Ljava_util_List_Handler")]
		public virtual unsafe void DidRangeBeacons (global::Com.Drateza.Scanner.DratezaBeaconScanner? p0, global::System.Collections.Generic.IList<global::Com.Drateza.Scanner.DratezaRangedBeacon>? p1)
		{
			const string __id = "didRangeBeacons.(Lcom/drateza/scanner/DratezaBeaconScanner;Ljava/util/List;)V";
			// ToLocalJniHandle turns p1 into a JNI local reference before the try, so the finally
			// block can always reach it. A null list gives IntPtr.Zero.
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Com.Drateza.Scanner.DratezaRangedBeacon>.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the local reference made for the list whether or not the Java call
				// throws. JNI has room for only a limited number of local references, so leaving
				// them behind would build up over repeated calls.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for n_FlushPendingUpdates, created the first time the handler is asked
		/// for.
		/// </summary>
		static Delegate? cb_flushPendingUpdates;
#pragma warning disable 0169
		static Delegate GetFlushPendingUpdatesHandler ()
		{
			if (cb_flushPendingUpdates == null)
				cb_flushPendingUpdates = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_FlushPendingUpdates);
			return cb_flushPendingUpdates;
		}

		/// <summary>
		/// Forwards Java's flushPendingUpdates call to the virtual member, so a managed override
		/// runs in its place.
		/// </summary>
		static void n_FlushPendingUpdates (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Analytics.AnalyticsService __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Analytics.AnalyticsService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.FlushPendingUpdates ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java flushPendingUpdates ()V on this instance. There are no arguments, so nothing
		/// is allocated or kept alive.
		/// </summary>
		[global::Android.Runtime.Register ("flushPendingUpdates", "()V", "GetFlushPendingUpdatesHandler")]
		public virtual unsafe void FlushPendingUpdates ()
		{
			const string __id = "flushPendingUpdates.()V";
			try {
				JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the initializedPositioningEngine entry point. _JniMarshal_PPZL_V
		/// means env, this, a boolean and one object reference.
		/// </summary>
		static Delegate? cb_initializedPositioningEngine_ZLjava_lang_Exception_;
#pragma warning disable 0169
		static Delegate GetInitializedPositioningEngine_ZLjava_lang_Exception_Handler ()
		{
			if (cb_initializedPositioningEngine_ZLjava_lang_Exception_ == null)
				cb_initializedPositioningEngine_ZLjava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_V) n_InitializedPositioningEngine_ZLjava_lang_Exception_);
			return cb_initializedPositioningEngine_ZLjava_lang_Exception_;
		}

		/// <summary>
		/// p0 already arrives as a C# bool and needs no lookup; only the exception handle is turned
		/// into a Java.Lang.Exception wrapper.
		/// </summary>
		static void n_InitializedPositioningEngine_ZLjava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			global::Com.Drateza.Analytics.AnalyticsService __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Analytics.AnalyticsService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Exception? p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.InitializedPositioningEngine (p0, p1);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("initializedPositioningEngine", "(ZLjava/lang/Exception;)V", "GetInitializedPositioningEngine_ZLjava_lang_Exception_Handler")]
		public virtual unsafe void InitializedPositioningEngine (bool p0, global::Java.Lang.Exception? p1)
		{
			const string __id = "initializedPositioningEngine.(ZLjava/lang/Exception;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// Casts to Java.Lang.Throwable to read Handle, since Java.Lang.Exception derives
				// from it. A null exception goes across as IntPtr.Zero.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) p1).Handle);
				JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// _JniMarshal_PPLL_Z: two object references in and a boolean back to Java.
		/// </summary>
		static Delegate? cb_isValidNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_;
#pragma warning disable 0169
		static Delegate GetIsValidNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_Handler ()
		{
			if (cb_isValidNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_ == null)
				cb_isValidNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_IsValidNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_);
			return cb_isValidNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_;
		}

		/// <summary>
		/// Returns the virtual IsValidNearestBeacon result straight to Java, so a managed override
		/// decides the value Java sees.
		/// </summary>
		static bool n_IsValidNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Drateza.Analytics.AnalyticsService __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Analytics.AnalyticsService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Scanner.DratezaBeaconScanner? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.DratezaBeaconScanner> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Scanner.DratezaRangedBeacon? p1 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.DratezaRangedBeacon> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.IsValidNearestBeacon (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java isValidNearestBeacon with the scanner and the beacon and returns its boolean.
		/// The finally block still runs both KeepAlive calls after the result is computed.
		/// </summary>
		[global::Android.Runtime.Register ("isValidNearestBeacon", "(Lcom/drateza/scanner/DratezaBeaconScanner;Lcom/drateza/scanner/DratezaRangedBeacon;)Z", "GetIsValidNearestBeacon_Lcom_drateza_scanner_DratezaBeaconScanner_Lcom_drateza_scanner_DratezaRangedBeacon_Handler")]
		public virtual unsafe bool IsValidNearestBeacon (global::Com.Drateza.Scanner.DratezaBeaconScanner? p0, global::Com.Drateza.Scanner.DratezaRangedBeacon? p1)
		{
			const string __id = "isValidNearestBeacon.(Lcom/drateza/scanner/DratezaBeaconScanner;Lcom/drateza/scanner/DratezaRangedBeacon;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = JniPeerMembers.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// _JniMarshal_PPLLL_V: three object references in and nothing back.
		/// </summary>
		static Delegate? cb_receivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetReceivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_Handler ()
		{
			if (cb_receivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_ == null)
				cb_receivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_ReceivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_);
			return cb_receivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_;
		}

		/// <summary>
		/// Each of the three handles becomes a wrapper (APIRequestException, APIRequest and a plain
		/// Java.Lang.Object) with DoNotTransfer. Any of them may be null.
		/// </summary>
		static void n_ReceivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Drateza.Analytics.AnalyticsService __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Analytics.AnalyticsService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Caching.APIRequestException? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Caching.APIRequestException> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Caching.APIRequest? p1 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Caching.APIRequest> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object? p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.ReceivedException (p0, p1, p2);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("receivedException", "(Lcom/drateza/caching/APIRequestException;Lcom/drateza/caching/APIRequest;Ljava/lang/Object;)V", "GetReceivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_Handler")]
		public virtual unsafe void ReceivedException (global::Com.Drateza.Caching.APIRequestException? p0, global::Com.Drateza.Caching.APIRequest? p1, global::Java.Lang.Object? p2)
		{
			const string __id = "receivedException.(Lcom/drateza/caching/APIRequestException;Lcom/drateza/caching/APIRequest;Ljava/lang/Object;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The APIRequestException is cast to Throwable to read its handle, as with the
				// exception argument of InitializedPositioningEngine. All three arguments are kept
				// alive until the call ends.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// _JniMarshal_PPLZLL_Z: an object, a boolean and two objects in, and a boolean back.
		/// </summary>
		static Delegate? cb_receivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetReceivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_Handler ()
		{
			if (cb_receivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_ == null)
				cb_receivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZLL_Z) n_ReceivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_);
			return cb_receivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_;
		}

		/// <summary>
		/// p1 arrives as a bool; only p0, p2 and p3 are looked up as wrappers. The boolean returned
		/// by the virtual ReceivedResponse goes back to Java.
		/// </summary>
		static bool n_ReceivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Drateza.Analytics.AnalyticsService __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Analytics.AnalyticsService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Caching.APIRequest? p2 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Caching.APIRequest> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object? p3 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p3, JniHandleOwnership.DoNotTransfer);
			return __this.ReceivedResponse (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("receivedResponse", "(Ljava/lang/Object;ZLcom/drateza/caching/APIRequest;Ljava/lang/Object;)Z", "GetReceivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_Handler")]
		public virtual unsafe bool ReceivedResponse (global::Java.Lang.Object? p0, bool p1, global::Com.Drateza.Caching.APIRequest? p2, global::Java.Lang.Object? p3)
		{
			const string __id = "receivedResponse.(Ljava/lang/Object;ZLcom/drateza/caching/APIRequest;Ljava/lang/Object;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Arguments are packed in signature order: object, boolean, APIRequest, object.
				// Swapping slots would pass values to the wrong Java parameters, because JNI only
				// checks them against the signature, not by name.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				var __rm = JniPeerMembers.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Only the three object arguments are kept alive; p1 is a bool value and has no
				// wrapper that could be collected.
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// Cached delegate for n_UnknownLocation, built on first request.
		/// </summary>
		static Delegate? cb_unknownLocation;
#pragma warning disable 0169
		static Delegate GetUnknownLocationHandler ()
		{
			if (cb_unknownLocation == null)
				cb_unknownLocation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_UnknownLocation);
			return cb_unknownLocation;
		}

		/// <summary>
		/// Resolves the managed peer and forwards to the virtual UnknownLocation.
		/// </summary>
		static void n_UnknownLocation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Analytics.AnalyticsService __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Analytics.AnalyticsService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UnknownLocation ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java unknownLocation ()V with no arguments. It is virtual like the other
		/// callbacks, so a managed subclass can replace it.
		/// </summary>
		[global::Android.Runtime.Register ("unknownLocation", "()V", "GetUnknownLocationHandler")]
		public virtual unsafe void UnknownLocation ()
		{
			const string __id = "unknownLocation.()V";
			try {
				JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the updatedPosition entry point. _JniMarshal_PPL_V means env, this
		/// and one object reference.
		/// </summary>
		static Delegate? cb_updatedPosition_Lcom_drateza_maps_FloorPosition_;
#pragma warning disable 0169
		static Delegate GetUpdatedPosition_Lcom_drateza_maps_FloorPosition_Handler ()
		{
			if (cb_updatedPosition_Lcom_drateza_maps_FloorPosition_ == null)
				cb_updatedPosition_Lcom_drateza_maps_FloorPosition_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpdatedPosition_Lcom_drateza_maps_FloorPosition_);
			return cb_updatedPosition_Lcom_drateza_maps_FloorPosition_;
		}

		/// <summary>
		/// Wraps the FloorPosition handle with DoNotTransfer and forwards it; the wrapper is null
		/// if Java passed null.
		/// </summary>
		static void n_UpdatedPosition_Lcom_drateza_maps_FloorPosition_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Analytics.AnalyticsService __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Analytics.AnalyticsService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Maps.FloorPosition? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.FloorPosition> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UpdatedPosition (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the position to Java updatedPosition. Null becomes IntPtr.Zero, and p0 is kept
		/// alive until the call returns.
		/// </summary>
		[global::Android.Runtime.Register ("updatedPosition", "(Lcom/drateza/maps/FloorPosition;)V", "GetUpdatedPosition_Lcom_drateza_maps_FloorPosition_Handler")]
		public virtual unsafe void UpdatedPosition (global::Com.Drateza.Maps.FloorPosition? p0)
		{
			const string __id = "updatedPosition.(Lcom/drateza/maps/FloorPosition;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

	}
}
