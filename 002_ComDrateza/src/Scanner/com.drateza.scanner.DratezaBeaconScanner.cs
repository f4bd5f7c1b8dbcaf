/*
 * Exposes a Java beacon scanner object to C# by forwarding each member call over JNI to the Java
 * method with the matching name and signature, found through the shared _members table. Calls
 * cross in both directions: managed calls turn their arguments into raw handles and invoke the
 * Java method, while Java calls to registered methods enter through the static n_ callbacks, which
 * rebuild managed wrappers and dispatch to the virtual C# member so that subclass overrides run.
 * Each callback delegate is built once, on first request, and cached in a static field. The three
 * events share one listener implementor, held weakly and registered on the Java side through
 * AddSilentListener when the first handler is attached.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Scanner {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.scanner']/class[@name='DratezaBeaconScanner']"
	[global::Android.Runtime.Register ("com/drateza/scanner/DratezaBeaconScanner", DoNotGenerateAcw=true)]
	public class DratezaBeaconScanner : global::Java.Lang.Object, global::Com.Drateza.Caching.IAPIRequestDelegate {

		/// <summary>
		/// Single per-class table binding this managed type to its Java class; every method lookup
		/// below passes a "name.signature" key to it, so a key that does not match the Java
		/// declaration exactly fails when the method is resolved.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/scanner/DratezaBeaconScanner", typeof (DratezaBeaconScanner));

		/// <summary>
		/// Raw handle of the Java class, read from the same peer table the instance calls use.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared table to the Java.Lang.Object base so that the base class resolves
		/// members against this Java class rather than a parent's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class handle for this binding level, taken from _members as class_ref
		/// does.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type bound to the Java class, which can differ from GetType() when a
		/// subclass is in use.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java instance that already exists; transfer tells the base whether to take over,
		/// copy or leave the incoming reference.
		/// </summary>
		protected DratezaBeaconScanner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for the getMaps callback; it stays null until the runtime first asks for
		/// the handler named in the Register attribute on Maps.
		/// </summary>
		static Delegate cb_getMaps;
#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate lazily and reuses it afterwards, so repeated registration
		/// does not allocate new wrappers.
		/// </summary>
		static Delegate GetGetMapsHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetMaps so that a managed exception is
			// handled by the runtime and not left to unwind through the JNI frame.
			if (cb_getMaps == null)
				cb_getMaps = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMaps);
			return cb_getMaps;
		}

		/// <summary>
		/// Entry point for Java calls to getMaps: finds the managed peer for the Java "this" and
		/// returns its Maps converted back to a Java list.
		/// </summary>
		static IntPtr n_GetMaps (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the JNI reference belongs to the calling Java frame;
			// the wrapper must not release it.
			DratezaBeaconScanner __this = global::Java.Lang.Object.GetObject<DratezaBeaconScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Creates a new local reference for the returned list; Java takes it as the method
			// result, so nothing here deletes it.
			return global::Android.Runtime.JavaList<global::Com.Drateza.Maps.DratezaMap>.ToLocalJniHandle (__this.Maps);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.scanner']/class[@name='DratezaBeaconScanner']/method[@name='getMaps' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Maps.DratezaMap> Maps {
			// The third Register argument names the handler method above, which is how a Java call
			// to getMaps reaches n_GetMaps.
			[Register ("getMaps", "()Ljava/util/List;", "GetGetMapsHandler")]
			get {
				// Invokes getMaps with no arguments and wraps the returned java.util.List;
				// TransferLocalRef gives the wrapper ownership of the returned local reference, so
				// it is released when the wrapper is done with it.
				return Android.Runtime.JavaList<global::Com.Drateza.Maps.DratezaMap>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMaps.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.scanner']/class[@name='DratezaBeaconScanner']/constructor[@name='DratezaBeaconScanner' and count(parameter)=2 and parameter[1][@type='com.drateza.scanner.DratezaProximityEngine'] and parameter[2][@type='android.content.Context']]"
		[Register (".ctor", "(Lcom/drateza/scanner/DratezaProximityEngine;Landroid/content/Context;)V", "")]
		public unsafe DratezaBeaconScanner (global::Com.Drateza.Scanner.DratezaProximityEngine p0, global::Android.Content.Context p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object already exists, for example when the runtime
			// builds the peer from a Java-side construction, so a second Java instance must not be
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// The finally block keeps both arguments reachable until the Java constructor returns,
			// even if the construction throws.
			try {
				// Two stack slots, one per Java constructor parameter; stackalloc memory is freed
				// when the constructor exits, so the pointer is only used inside this try block.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null argument becomes IntPtr.Zero, which Java receives as null; the Java
				// constructor alone decides whether that is accepted.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// GetType() is passed so that a managed subclass gets its own Java peer type
				// instead of the base Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/drateza/scanner/DratezaProximityEngine;Landroid/content/Context;)V", GetType (), __args);
				// The handle is bound before FinishCreateInstance so that any virtual call made
				// back into managed code while the Java constructor runs can find this instance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature and arguments; the signature
				// string must match the one passed to StartCreateInstance.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/drateza/scanner/DratezaProximityEngine;Landroid/content/Context;)V", this, __args);
			} finally {
				// Without KeepAlive, p0 could be collected after its Handle was read, and its Java
				// reference released while the JNI call still used the raw handle; the same holds
				// for p1.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to addMap(DratezaMap, SuccessListener); the field name
		/// encodes the JNI parameter types to keep the overloads apart.
		/// </summary>
		static Delegate cb_addMap_Lcom_drateza_maps_DratezaMap_Lcom_drateza_maps_SuccessListener_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the addMap callback; it is looked up by the name given in
		/// AddMap's Register attribute.
		/// </summary>
		static Delegate GetAddMap_Lcom_drateza_maps_DratezaMap_Lcom_drateza_maps_SuccessListener_Handler ()
		{
			if (cb_addMap_Lcom_drateza_maps_DratezaMap_Lcom_drateza_maps_SuccessListener_ == null)
				cb_addMap_Lcom_drateza_maps_DratezaMap_Lcom_drateza_maps_SuccessListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddMap_Lcom_drateza_maps_DratezaMap_Lcom_drateza_maps_SuccessListener_);
			return cb_addMap_Lcom_drateza_maps_DratezaMap_Lcom_drateza_maps_SuccessListener_;
		}

		/// <summary>
		/// Java-to-managed path for addMap: rebuilds both argument wrappers and calls the virtual
		/// AddMap, so an override in a subclass sees the call.
		/// </summary>
		static void n_AddMap_Lcom_drateza_maps_DratezaMap_Lcom_drateza_maps_SuccessListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// Like every n_ callback here, it resolves the managed peer with DoNotTransfer because
			// the Java caller keeps ownership of the references it passed.
			DratezaBeaconScanner __this = global::Java.Lang.Object.GetObject<DratezaBeaconScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null native_p0 yields a null wrapper, so AddMap can be called with null arguments
			// from Java as well.
			global::Com.Drateza.Maps.DratezaMap p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Maps.ISuccessListener p1 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.ISuccessListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			// If AddMap is not overridden, this calls the base implementation, which invokes the
			// Java method virtually in turn.
			__this.AddMap (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to containsMap(DratezaMap).
		/// </summary>
		static Delegate cb_containsMap_Lcom_drateza_maps_DratezaMap_;
#pragma warning disable 0169
		static Delegate GetContainsMap_Lcom_drateza_maps_DratezaMap_Handler ()
		{
			if (cb_containsMap_Lcom_drateza_maps_DratezaMap_ == null)
				cb_containsMap_Lcom_drateza_maps_DratezaMap_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ContainsMap_Lcom_drateza_maps_DratezaMap_);
			return cb_containsMap_Lcom_drateza_maps_DratezaMap_;
		}

		/// <summary>
		/// Java-to-managed path for containsMap; the bool from the managed method becomes the
		/// jboolean result Java receives.
		/// </summary>
		static bool n_ContainsMap_Lcom_drateza_maps_DratezaMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DratezaBeaconScanner __this = global::Java.Lang.Object.GetObject<DratezaBeaconScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Maps.DratezaMap p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The result is returned directly, so the Java caller gets whatever value the managed
			// override decides.
			return __this.ContainsMap (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to addSilentListener.
		/// </summary>
		static Delegate cb_addSilentListener_Lcom_drateza_scanner_DratezaBeaconScannerListener_;
#pragma warning disable 0169
		static Delegate GetAddSilentListener_Lcom_drateza_scanner_DratezaBeaconScannerListener_Handler ()
		{
			if (cb_addSilentListener_Lcom_drateza_scanner_DratezaBeaconScannerListener_ == null)
				cb_addSilentListener_Lcom_drateza_scanner_DratezaBeaconScannerListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddSilentListener_Lcom_drateza_scanner_DratezaBeaconScannerListener_);
			return cb_addSilentListener_Lcom_drateza_scanner_DratezaBeaconScannerListener_;
		}

		/// <summary>
		/// Java-to-managed path for addSilentListener: wraps the Java listener as the managed
		/// interface type before dispatching.
		/// </summary>
		static void n_AddSilentListener_Lcom_drateza_scanner_DratezaBeaconScannerListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DratezaBeaconScanner __this = global::Java.Lang.Object.GetObject<DratezaBeaconScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Scanner.IDratezaBeaconScannerListener p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.IDratezaBeaconScannerListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddSilentListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to onGetData(List, Exception).
		/// </summary>
		static Delegate cb_onGetData_Ljava_util_List_Ljava_lang_Exception_;
#pragma warning disable 0169
		static Delegate GetOnGetData_Ljava_util_List_Ljava_lang_Exception_Handler ()
		{
			if (cb_onGetData_Ljava_util_List_Ljava_lang_Exception_ == null)
				cb_onGetData_Ljava_util_List_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnGetData_Ljava_util_List_Ljava_lang_Exception_);
			return cb_onGetData_Ljava_util_List_Ljava_lang_Exception_;
		}

		/// <summary>
		/// Java-to-managed path for onGetData; the list and exception come from Java and are only
		/// borrowed for the length of the call.
		/// </summary>
		static void n_OnGetData_Ljava_util_List_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			DratezaBeaconScanner __this = global::Java.Lang.Object.GetObject<DratezaBeaconScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java list is wrapped without taking ownership, so the IList passed on refers to
			// the caller's list rather than a copy.
			global::System.Collections.Generic.IList<global::Com.Drateza.Scanner.DratezaScanResult> p0 = global::Android.Runtime.JavaList<global::Com.Drateza.Scanner.DratezaScanResult>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			// A null exception handle gives a null p1, which lets the managed override tell a call
			// without an error from one with an error.
			global::Java.Lang.Exception p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnGetData (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to onStop.
		/// </summary>
		static Delegate cb_onStop;
#pragma warning disable 0169
		static Delegate GetOnStopHandler ()
		{
			if (cb_onStop == null)
				cb_onStop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnStop);
			return cb_onStop;
		}

		/// <summary>
		/// Java-to-managed path for onStop; there are no arguments to marshal, so it dispatches in
		/// one expression.
		/// </summary>
		static void n_OnStop (IntPtr jnienv, IntPtr native__this)
		{
			// The peer lookup and the virtual call are chained, so a failed lookup surfaces as an
			// exception in this callback.
			global::Java.Lang.Object.GetObject<DratezaBeaconScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnStop ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to receivedException(APIRequestException, APIRequest,
		/// Object).
		/// </summary>
		static Delegate cb_receivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetReceivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_Handler ()
		{
			if (cb_receivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_ == null)
				cb_receivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ReceivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_);
			return cb_receivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_;
		}

		/// <summary>
		/// Java-to-managed path for receivedException: each of the three Java references is wrapped
		/// as its managed type before ReceivedException runs.
		/// </summary>
		static void n_ReceivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			DratezaBeaconScanner __this = global::Java.Lang.Object.GetObject<DratezaBeaconScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Caching.APIRequestException p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Caching.APIRequestException> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Caching.APIRequest p1 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Caching.APIRequest> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The third argument is untyped on the Java side, so it stays a plain Java.Lang.Object
			// and the managed code must cast it itself.
			global::Java.Lang.Object p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.ReceivedException (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to receivedResponse; the Z in the name is the JNI code
		/// for its boolean parameter.
		/// </summary>
		static Delegate cb_receivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetReceivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_Handler ()
		{
			if (cb_receivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_ == null)
				cb_receivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr, IntPtr, bool>) n_ReceivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_);
			return cb_receivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_;
		}

		/// <summary>
		/// Java-to-managed path for receivedResponse; the boolean p1 arrives by value and needs no
		/// wrapping, unlike the three object handles.
		/// </summary>
		static bool n_ReceivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, IntPtr native_p2, IntPtr native_p3)
		{
			DratezaBeaconScanner __this = global::Java.Lang.Object.GetObject<DratezaBeaconScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Caching.APIRequest p2 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Caching.APIRequest> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p3 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p3, JniHandleOwnership.DoNotTransfer);
			// The managed result is stored and returned unchanged as the Java boolean result.
			bool __ret = __this.ReceivedResponse (p0, p1, p2, p3);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to removeMap(DratezaMap).
		/// </summary>
		static Delegate cb_removeMap_Lcom_drateza_maps_DratezaMap_;
#pragma warning disable 0169
		static Delegate GetRemoveMap_Lcom_drateza_maps_DratezaMap_Handler ()
		{
			if (cb_removeMap_Lcom_drateza_maps_DratezaMap_ == null)
				cb_removeMap_Lcom_drateza_maps_DratezaMap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveMap_Lcom_drateza_maps_DratezaMap_);
			return cb_removeMap_Lcom_drateza_maps_DratezaMap_;
		}

		/// <summary>
		/// Java-to-managed path for removeMap: wraps the map and calls the virtual RemoveMap.
		/// </summary>
		static void n_RemoveMap_Lcom_drateza_maps_DratezaMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DratezaBeaconScanner __this = global::Java.Lang.Object.GetObject<DratezaBeaconScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Maps.DratezaMap p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveMap (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to removeSilentListener.
		/// </summary>
		static Delegate cb_removeSilentListener_Lcom_drateza_scanner_DratezaBeaconScannerListener_;
#pragma warning disable 0169
		static Delegate GetRemoveSilentListener_Lcom_drateza_scanner_DratezaBeaconScannerListener_Handler ()
		{
			if (cb_removeSilentListener_Lcom_drateza_scanner_DratezaBeaconScannerListener_ == null)
				cb_removeSilentListener_Lcom_drateza_scanner_DratezaBeaconScannerListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveSilentListener_Lcom_drateza_scanner_DratezaBeaconScannerListener_);
			return cb_removeSilentListener_Lcom_drateza_scanner_DratezaBeaconScannerListener_;
		}

		/// <summary>
		/// Java-to-managed path for removeSilentListener; the wrapped listener is passed straight
		/// on to RemoveSilentListener.
		/// </summary>
		static void n_RemoveSilentListener_Lcom_drateza_scanner_DratezaBeaconScannerListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DratezaBeaconScanner __this = global::Java.Lang.Object.GetObject<DratezaBeaconScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Scanner.IDratezaBeaconScannerListener p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.IDratezaBeaconScannerListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveSilentListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to start(DratezaBeaconScannerListener).
		/// </summary>
		static Delegate cb_start_Lcom_drateza_scanner_DratezaBeaconScannerListener_;
#pragma warning disable 0169
		static Delegate GetStart_Lcom_drateza_scanner_DratezaBeaconScannerListener_Handler ()
		{
			if (cb_start_Lcom_drateza_scanner_DratezaBeaconScannerListener_ == null)
				cb_start_Lcom_drateza_scanner_DratezaBeaconScannerListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Start_Lcom_drateza_scanner_DratezaBeaconScannerListener_);
			return cb_start_Lcom_drateza_scanner_DratezaBeaconScannerListener_;
		}

		/// <summary>
		/// Java-to-managed path for start: wraps the listener and calls the virtual Start.
		/// </summary>
		static void n_Start_Lcom_drateza_scanner_DratezaBeaconScannerListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DratezaBeaconScanner __this = global::Java.Lang.Object.GetObject<DratezaBeaconScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Scanner.IDratezaBeaconScannerListener p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.IDratezaBeaconScannerListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Start (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the parameterless started() overload; it is kept apart from the
		/// listener overload below because each Java signature needs its own handler.
		/// </summary>
		static Delegate cb_started;
#pragma warning disable 0169
		static Delegate GetStartedHandler ()
		{
			if (cb_started == null)
				cb_started = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Started);
			return cb_started;
		}

		/// <summary>
		/// Java-to-managed path for started(), returning the managed result as a Java boolean.
		/// </summary>
		static bool n_Started (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<DratezaBeaconScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Started ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the started(listener) overload.
		/// </summary>
		static Delegate cb_started_Lcom_drateza_scanner_DratezaBeaconScannerListener_;
#pragma warning disable 0169
		static Delegate GetStarted_Lcom_drateza_scanner_DratezaBeaconScannerListener_Handler ()
		{
			if (cb_started_Lcom_drateza_scanner_DratezaBeaconScannerListener_ == null)
				cb_started_Lcom_drateza_scanner_DratezaBeaconScannerListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Started_Lcom_drateza_scanner_DratezaBeaconScannerListener_);
			return cb_started_Lcom_drateza_scanner_DratezaBeaconScannerListener_;
		}

		/// <summary>
		/// Java-to-managed path for started(listener): wraps the listener, calls the one-argument
		/// overload and returns its bool.
		/// </summary>
		static bool n_Started_Lcom_drateza_scanner_DratezaBeaconScannerListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DratezaBeaconScanner __this = global::Java.Lang.Object.GetObject<DratezaBeaconScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Scanner.IDratezaBeaconScannerListener p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.IDratezaBeaconScannerListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Started (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to stop(DratezaBeaconScannerListener).
		/// </summary>
		static Delegate cb_stop_Lcom_drateza_scanner_DratezaBeaconScannerListener_;
#pragma warning disable 0169
		static Delegate GetStop_Lcom_drateza_scanner_DratezaBeaconScannerListener_Handler ()
		{
			if (cb_stop_Lcom_drateza_scanner_DratezaBeaconScannerListener_ == null)
				cb_stop_Lcom_drateza_scanner_DratezaBeaconScannerListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Stop_Lcom_drateza_scanner_DratezaBeaconScannerListener_);
			return cb_stop_Lcom_drateza_scanner_DratezaBeaconScannerListener_;
		}

		/// <summary>
		/// Java-to-managed path for stop: wraps the listener and calls the virtual Stop.
		/// </summary>
		static void n_Stop_Lcom_drateza_scanner_DratezaBeaconScannerListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DratezaBeaconScanner __this = global::Java.Lang.Object.GetObject<DratezaBeaconScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Scanner.IDratezaBeaconScannerListener p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.IDratezaBeaconScannerListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Stop (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.scanner']/class[@name='DratezaBeaconScanner']/method[@name='addMap' and count(parameter)=2 and parameter[1][@type='com.drateza.maps.DratezaMap'] and parameter[2][@type='com.drateza.maps.SuccessListener']]"
		[Register ("addMap", "(Lcom/drateza/maps/DratezaMap;Lcom/drateza/maps/SuccessListener;)V", "GetAddMap_Lcom_drateza_maps_DratezaMap_Lcom_drateza_maps_SuccessListener_Handler")]
		public virtual unsafe void AddMap (global::Com.Drateza.Maps.DratezaMap p0, global::Com.Drateza.Maps.ISuccessListener p1)
		{
			// Managed-to-Java call for addMap; both arguments are passed as raw handles and kept
			// alive in the finally block until the call returns.
			try {
				// One slot for each Java parameter, in the order of the JNI signature; swapping
				// the two would hand the Java method the wrong types.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The cast to Java.Lang.Object reads the Handle of the Java peer; null becomes a
				// Java null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Virtual invocation, so a Java subclass's override of addMap runs in place of the
				// base method.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addMap.(Lcom/drateza/maps/DratezaMap;Lcom/drateza/maps/SuccessListener;)V", this, __args);
			} finally {
				// Keeps the map wrapper alive until the JNI call has returned, so its Java
				// reference is not released while the raw handle is in use.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.scanner']/class[@name='DratezaBeaconScanner']/method[@name='containsMap' and count(parameter)=1 and parameter[1][@type='com.drateza.maps.DratezaMap']]"
		[Register ("containsMap", "(Lcom/drateza/maps/DratezaMap;)Z", "GetContainsMap_Lcom_drateza_maps_DratezaMap_Handler")]
		public virtual unsafe bool ContainsMap (global::Com.Drateza.Maps.DratezaMap p0)
		{
			// Managed-to-Java call for containsMap, returning the jboolean result of the Java
			// method as a C# bool.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Returning inside try still runs the finally block, so p0 stays reachable for the
				// whole call.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("containsMap.(Lcom/drateza/maps/DratezaMap;)Z", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.scanner']/class[@name='DratezaBeaconScanner']/method[@name='addSilentListener' and count(parameter)=1 and parameter[1][@type='com.drateza.scanner.DratezaBeaconScannerListener']]"
		[Register ("addSilentListener", "(Lcom/drateza/scanner/DratezaBeaconScannerListener;)V", "GetAddSilentListener_Lcom_drateza_scanner_DratezaBeaconScannerListener_Handler")]
		public virtual unsafe void AddSilentListener (global::Com.Drateza.Scanner.IDratezaBeaconScannerListener p0)
		{
			// Managed-to-Java call for addSilentListener; the event accessors below also reach
			// Java through this method when they register their shared implementor.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addSilentListener.(Lcom/drateza/scanner/DratezaBeaconScannerListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.scanner']/class[@name='DratezaBeaconScanner']/method[@name='onGetData' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;com.drateza.scanner.DratezaScanResult&gt;'] and parameter[2][@type='java.lang.Exception']]"
		[Register ("onGetData", "(Ljava/util/List;Ljava/lang/Exception;)V", "GetOnGetData_Ljava_util_List_Ljava_lang_Exception_Handler")]
		public virtual unsafe void OnGetData (global::System.Collections.Generic.IList<global::Com.Drateza.Scanner.DratezaScanResult> p0, global::Java.Lang.Exception p1)
		{
			// The managed IList is converted to a Java list local reference before the call, since
			// JNI can only pass Java objects.
			var p0_ref = global::Android.Runtime.JavaList<global::Com.Drateza.Scanner.DratezaScanResult>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The list slot holds the converted reference, not p0's own handle, because p0 may
				// be a plain managed list with no Java peer.
				__args [0] = new JniArgumentValue (p0_ref);
				// The exception is cast to Throwable to read its Java handle; Java.Lang.Exception
				// derives from Throwable.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onGetData.(Ljava/util/List;Ljava/lang/Exception;)V", this, __args);
			} finally {
				// The local reference made at the start is deleted here; otherwise each call would
				// leave one more entry in the thread's local reference table, which has a limited
				// size.
				JNIEnv.DeleteLocalRef (p0_ref);
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.scanner']/class[@name='DratezaBeaconScanner']/method[@name='onStop' and count(parameter)=0]"
		[Register ("onStop", "()V", "GetOnStopHandler")]
		public virtual unsafe void OnStop ()
		{
			// Managed-to-Java call for onStop with no arguments, so null is passed in place of an
			// argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onStop.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.scanner']/class[@name='DratezaBeaconScanner']/method[@name='receivedException' and count(parameter)=3 and parameter[1][@type='com.drateza.caching.APIRequestException'] and parameter[2][@type='com.drateza.caching.APIRequest'] and parameter[3][@type='java.lang.Object']]"
		[Register ("receivedException", "(Lcom/drateza/caching/APIRequestException;Lcom/drateza/caching/APIRequest;Ljava/lang/Object;)V", "GetReceivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_Handler")]
		public virtual unsafe void ReceivedException (global::Com.Drateza.Caching.APIRequestException p0, global::Com.Drateza.Caching.APIRequest p1, global::Java.Lang.Object p2)
		{
			// Managed-to-Java call for receivedException, marshalling three object arguments in
			// the order of the JNI signature.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// APIRequestException is read through Throwable, matching its Java exception type,
				// while the other two arguments go through Java.Lang.Object.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("receivedException.(Lcom/drateza/caching/APIRequestException;Lcom/drateza/caching/APIRequest;Ljava/lang/Object;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.scanner']/class[@name='DratezaBeaconScanner']/method[@name='receivedResponse' and count(parameter)=4 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='boolean'] and parameter[3][@type='com.drateza.caching.APIRequest'] and parameter[4][@type='java.lang.Object']]"
		[Register ("receivedResponse", "(Ljava/lang/Object;ZLcom/drateza/caching/APIRequest;Ljava/lang/Object;)Z", "GetReceivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_Handler")]
		public virtual unsafe bool ReceivedResponse (global::Java.Lang.Object p0, bool p1, global::Com.Drateza.Caching.APIRequest p2, global::Java.Lang.Object p3)
		{
			// Managed-to-Java call for receivedResponse, mixing three object arguments with one
			// boolean.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The bool is passed by value as a jboolean, so it needs no handle and no
				// KeepAlive.
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("receivedResponse.(Ljava/lang/Object;ZLcom/drateza/caching/APIRequest;Ljava/lang/Object;)Z", this, __args);
			} finally {
				// Only the three reference arguments are kept alive; p1 is a value type and has
				// nothing to collect.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.scanner']/class[@name='DratezaBeaconScanner']/method[@name='removeMap' and count(parameter)=1 and parameter[1][@type='com.drateza.maps.DratezaMap']]"
		[Register ("removeMap", "(Lcom/drateza/maps/DratezaMap;)V", "GetRemoveMap_Lcom_drateza_maps_DratezaMap_Handler")]
		public virtual unsafe void RemoveMap (global::Com.Drateza.Maps.DratezaMap p0)
		{
			// Managed-to-Java call for removeMap; a map never added is handed to Java all the
			// same, and what happens then is up to the Java method.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("removeMap.(Lcom/drateza/maps/DratezaMap;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.scanner']/class[@name='DratezaBeaconScanner']/method[@name='removeSilentListener' and count(parameter)=1 and parameter[1][@type='com.drateza.scanner.DratezaBeaconScannerListener']]"
		[Register ("removeSilentListener", "(Lcom/drateza/scanner/DratezaBeaconScannerListener;)V", "GetRemoveSilentListener_Lcom_drateza_scanner_DratezaBeaconScannerListener_Handler")]
		public virtual unsafe void RemoveSilentListener (global::Com.Drateza.Scanner.IDratezaBeaconScannerListener p0)
		{
			// Managed-to-Java call for removeSilentListener; the event remove accessors call it
			// once the shared implementor has no handlers left.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("removeSilentListener.(Lcom/drateza/scanner/DratezaBeaconScannerListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.scanner']/class[@name='DratezaBeaconScanner']/method[@name='start' and count(parameter)=1 and parameter[1][@type='com.drateza.scanner.DratezaBeaconScannerListener']]"
		[Register ("start", "(Lcom/drateza/scanner/DratezaBeaconScannerListener;)V", "GetStart_Lcom_drateza_scanner_DratezaBeaconScannerListener_Handler")]
		public virtual unsafe void Start (global::Com.Drateza.Scanner.IDratezaBeaconScannerListener p0)
		{
			// Managed-to-Java call for start with the given listener; a null listener is passed to
			// Java as null.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("start.(Lcom/drateza/scanner/DratezaBeaconScannerListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.scanner']/class[@name='DratezaBeaconScanner']/method[@name='started' and count(parameter)=0]"
		[Register ("started", "()Z", "GetStartedHandler")]
		public virtual unsafe bool Started ()
		{
			// Managed-to-Java call for the parameterless started(), returning the Java boolean as
			// a C# bool.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("started.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.scanner']/class[@name='DratezaBeaconScanner']/method[@name='started' and count(parameter)=1 and parameter[1][@type='com.drateza.scanner.DratezaBeaconScannerListener']]"
		[Register ("started", "(Lcom/drateza/scanner/DratezaBeaconScannerListener;)Z", "GetStarted_Lcom_drateza_scanner_DratezaBeaconScannerListener_Handler")]
		public virtual unsafe bool Started (global::Com.Drateza.Scanner.IDratezaBeaconScannerListener p0)
		{
			// Managed-to-Java call for started(listener); the overload is chosen by the signature
			// in the lookup key, not by the C# name.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("started.(Lcom/drateza/scanner/DratezaBeaconScannerListener;)Z", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.scanner']/class[@name='DratezaBeaconScanner']/method[@name='stop' and count(parameter)=1 and parameter[1][@type='com.drateza.scanner.DratezaBeaconScannerListener']]"
		[Register ("stop", "(Lcom/drateza/scanner/DratezaBeaconScannerListener;)V", "GetStop_Lcom_drateza_scanner_DratezaBeaconScannerListener_Handler")]
		public virtual unsafe void Stop (global::Com.Drateza.Scanner.IDratezaBeaconScannerListener p0)
		{
			// Managed-to-Java call for stop with the given listener.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("stop.(Lcom/drateza/scanner/DratezaBeaconScannerListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Shared, weakly held slot for the one implementor behind all three events; the weak
		/// reference means this field alone does not keep the implementor alive.
		/// </summary>
		global::System.WeakReference weak_implementor_AddSilentListener;

		/// <summary>
		/// Event view of the nearest-beacon-changed callback; attaching and detaching handlers go
		/// through EventHelper and the shared implementor.
		/// </summary>
		public event global::System.EventHandler<DidChangeNearestBeaconEventArgs> DidChangeNearestBeacon {
			add {
				// If the weak slot holds no live implementor, a new one is made with the factory
				// below and registered through AddSilentListener; the handler is then added to
				// that implementor.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Drateza.Scanner.IDratezaBeaconScannerListener, global::Com.Drateza.Scanner.IDratezaBeaconScannerListenerImplementor>(
						ref weak_implementor_AddSilentListener,
						__CreateIDratezaBeaconScannerListenerImplementor,
						AddSilentListener,
						(__h) => __h.DidChangeNearestBeaconHandler += value);
			}
			// Removal takes the handler off the shared implementor, and __IsEmpty decides whether
			// it can be unregistered.
			remove {
				// When __IsEmpty reports that no handler of any of the three events remains,
				// RemoveSilentListener unregisters the implementor from Java and the weak slot is
				// cleared.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Drateza.Scanner.IDratezaBeaconScannerListener, global::Com.Drateza.Scanner.IDratezaBeaconScannerListenerImplementor> (
						ref weak_implementor_AddSilentListener,
						global::Com.Drateza.Scanner.IDratezaBeaconScannerListenerImplementor.__IsEmpty,
						RemoveSilentListener,
						(__h) => __h.DidChangeNearestBeaconHandler -= value);
			}
		}

		/// <summary>
		/// Event view of the beacons-ranged callback; it uses the same weak slot, so attaching here
		/// after DidChangeNearestBeacon reuses the registered implementor and does not add a second
		/// listener.
		/// </summary>
		public event global::System.EventHandler<DidRangeBeaconsEventArgs> DidRangeBeacons {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Drateza.Scanner.IDratezaBeaconScannerListener, global::Com.Drateza.Scanner.IDratezaBeaconScannerListenerImplementor>(
						ref weak_implementor_AddSilentListener,
						__CreateIDratezaBeaconScannerListenerImplementor,
						AddSilentListener,
						(__h) => __h.DidRangeBeaconsHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Drateza.Scanner.IDratezaBeaconScannerListener, global::Com.Drateza.Scanner.IDratezaBeaconScannerListenerImplementor> (
						ref weak_implementor_AddSilentListener,
						global::Com.Drateza.Scanner.IDratezaBeaconScannerListenerImplementor.__IsEmpty,
						RemoveSilentListener,
						(__h) => __h.DidRangeBeaconsHandler -= value);
			}
		}

		/// <summary>
		/// Event view of the nearest-beacon validity callback, sharing the same implementor and
		/// registration as the other two events.
		/// </summary>
		public event global::System.EventHandler<IsValidNearestBeaconEventArgs> IsValidNearestBeacon {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Drateza.Scanner.IDratezaBeaconScannerListener, global::Com.Drateza.Scanner.IDratezaBeaconScannerListenerImplementor>(
						ref weak_implementor_AddSilentListener,
						__CreateIDratezaBeaconScannerListenerImplementor,
						AddSilentListener,
						(__h) => __h.IsValidNearestBeaconHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Drateza.Scanner.IDratezaBeaconScannerListener, global::Com.Drateza.Scanner.IDratezaBeaconScannerListenerImplementor> (
						ref weak_implementor_AddSilentListener,
						global::Com.Drateza.Scanner.IDratezaBeaconScannerListenerImplementor.__IsEmpty,
						RemoveSilentListener,
						(__h) => __h.IsValidNearestBeaconHandler -= value);
			}
		}

		/// <summary>
		/// Factory handed to EventHelper; it runs only when the weak slot has no live implementor
		/// to reuse.
		/// </summary>
		IDratezaBeaconScannerListenerImplementor __CreateIDratezaBeaconScannerListenerImplementor ()
		{
			// Passing this makes the scanner the sender argument of the events raised by the
			// implementor.
			return new IDratezaBeaconScannerListenerImplementor (this);
		}
	}
}
