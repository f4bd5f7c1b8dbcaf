/*
 * Wraps a Java object that implements the floor-detector Java interface so managed code can call
 * it through JNI, and supplies static native callbacks so Java calls can reach a managed
 * implementation. The constructor first checks that the handle is an instance of the interface,
 * then keeps a global reference to the object's concrete runtime class. Each interface member
 * looks up its JNI method ID against that class on first use and caches it per instance. The n_
 * methods work the other way: each finds the managed peer for the native this pointer and forwards
 * to the interface member, and the handler getters build each delegate once and cache it in a
 * static field. Dispose releases the global class reference before the base disposal runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Positioning {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.drateza.positioning']/interface[@name='DratezaFloorDetector']"
	[Register ("com/drateza/positioning/DratezaFloorDetector", DoNotGenerateAcw=true)]
	internal class IDratezaFloorDetectorInvoker : global::Java.Lang.Object, IDratezaFloorDetector {

		/// <summary>
		/// Global reference to the wrapped object's own runtime class, not the interface. It is
		/// created in the constructor and deleted in Dispose, and every GetMethodID call below
		/// resolves against it, so method lookups target the implementing class.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Class reference for the Java interface itself, taken from _members; Validate uses it for
		/// the instance-of check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the per-instance runtime class rather than the interface class held in
			// _members.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed peer for the handle, reusing an existing one where the runtime has
		/// it; transfer decides what happens to the caller's reference.
		/// </summary>
		public static global::Com.Drateza.Positioning.IDratezaFloorDetector GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.IDratezaFloorDetector> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle of the wrong Java type throws
		/// InvalidCastException before any peer state is set up; the message names the handle's
		/// actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref)) {
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.drateza.positioning.DratezaFloorDetector"));
			}
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset below make a second Dispose call skip the delete
			// instead of freeing the same global reference twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDratezaFloorDetectorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is only valid in the current JNI frame,
			// so it is promoted to a global reference and the local one is freed at once rather
			// than left to pile up.
			var c = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (c);
			JNIEnv.DeleteLocalRef (c);
		}

		/// <summary>
		/// The delegate is static and shared by all instances, while the method ID is per instance
		/// because class_ref can differ from one wrapped object to the next.
		/// </summary>
		static Delegate cb_getCurrentFloor;
		IntPtr id_getCurrentFloor;
#pragma warning disable 0169
		/// <summary>
		/// Builds the native-callable delegate on the first request and returns the cached one
		/// after that.
		/// </summary>
		static Delegate GetGetCurrentFloorHandler ()
		{
			if (cb_getCurrentFloor == null)
				cb_getCurrentFloor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCurrentFloor);
			return cb_getCurrentFloor;
		}

		static IntPtr n_GetCurrentFloor (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the this reference belongs to the Java caller; the peer must
			// not release it.
			global::Com.Drateza.Positioning.IDratezaFloorDetector __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.IDratezaFloorDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a new local reference to the managed result.
			return JNIEnv.ToLocalJniHandle (__this.CurrentFloor);
		}
#pragma warning restore 0169

		public global::Java.Lang.Float CurrentFloor {
			get {
				// The signature returns a boxed java.lang.Float, so the result can be null.
				if (id_getCurrentFloor == IntPtr.Zero)
					id_getCurrentFloor = JNIEnv.GetMethodID (class_ref, "getCurrentFloor", "()Ljava/lang/Float;");
				// TransferLocalRef gives the local reference from CallObjectMethod to the returned
				// wrapper, which then owns its release.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (JNIEnv.CallObjectMethod  (Handle, id_getCurrentFloor), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_initialize_Lcom_drateza_maps_SuccessListener_;
		IntPtr id_initialize_Lcom_drateza_maps_SuccessListener_;
#pragma warning disable 0169
		static Delegate GetInitialize_Lcom_drateza_maps_SuccessListener_Handler ()
		{
			if (cb_initialize_Lcom_drateza_maps_SuccessListener_ == null)
				cb_initialize_Lcom_drateza_maps_SuccessListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Initialize_Lcom_drateza_maps_SuccessListener_);
			return cb_initialize_Lcom_drateza_maps_SuccessListener_;
		}

		static void n_Initialize_Lcom_drateza_maps_SuccessListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Positioning.IDratezaFloorDetector __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.IDratezaFloorDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener argument is borrowed from Java, so it is wrapped without taking
			// ownership.
			global::Com.Drateza.Maps.ISuccessListener p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.ISuccessListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Initialize (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning']/interface[@name='DratezaFloorDetector']/method[@name='initialize' and count(parameter)=1 and parameter[1][@type='com.drateza.maps.SuccessListener']]"
		public unsafe void Initialize (global::Com.Drateza.Maps.ISuccessListener p0)
		{
			if (id_initialize_Lcom_drateza_maps_SuccessListener_ == IntPtr.Zero)
				id_initialize_Lcom_drateza_maps_SuccessListener_ = JNIEnv.GetMethodID (class_ref, "initialize", "(Lcom/drateza/maps/SuccessListener;)V");
			// One stack-allocated JValue holds the single argument for the duration of the call.
			JValue* __args = stackalloc JValue [1];
			// A null listener is sent as a zero handle, that is, Java null; a non-null listener
			// that is not a Java.Lang.Object fails the cast with InvalidCastException.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_initialize_Lcom_drateza_maps_SuccessListener_, __args);
		}

		static Delegate cb_start_Lcom_drateza_positioning_DratezaFloorDetectorListener_;
		IntPtr id_start_Lcom_drateza_positioning_DratezaFloorDetectorListener_;
#pragma warning disable 0169
		static Delegate GetStart_Lcom_drateza_positioning_DratezaFloorDetectorListener_Handler ()
		{
			if (cb_start_Lcom_drateza_positioning_DratezaFloorDetectorListener_ == null)
				cb_start_Lcom_drateza_positioning_DratezaFloorDetectorListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Start_Lcom_drateza_positioning_DratezaFloorDetectorListener_);
			return cb_start_Lcom_drateza_positioning_DratezaFloorDetectorListener_;
		}

		static void n_Start_Lcom_drateza_positioning_DratezaFloorDetectorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Positioning.IDratezaFloorDetector __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.IDratezaFloorDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Positioning.IDratezaFloorDetectorListener p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.IDratezaFloorDetectorListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Start (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning']/interface[@name='DratezaFloorDetector']/method[@name='start' and count(parameter)=1 and parameter[1][@type='com.drateza.positioning.DratezaFloorDetectorListener']]"
		public unsafe void Start (global::Com.Drateza.Positioning.IDratezaFloorDetectorListener p0)
		{
			if (id_start_Lcom_drateza_positioning_DratezaFloorDetectorListener_ == IntPtr.Zero)
				id_start_Lcom_drateza_positioning_DratezaFloorDetectorListener_ = JNIEnv.GetMethodID (class_ref, "start", "(Lcom/drateza/positioning/DratezaFloorDetectorListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_start_Lcom_drateza_positioning_DratezaFloorDetectorListener_, __args);
		}

		static Delegate cb_started;
		IntPtr id_started;
#pragma warning disable 0169
		static Delegate GetStartedHandler ()
		{
			if (cb_started == null)
				cb_started = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Started);
			return cb_started;
		}

		static bool n_Started (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Positioning.IDratezaFloorDetector __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.IDratezaFloorDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Started ();
		}
#pragma warning restore 0169

		public bool Started ()
		{
			// The no-argument overload uses signature "()Z" and has its own cached ID, separate
			// from the listener overload's "(L...;)Z" ID, because JNI tells overloads apart by
			// signature.
			if (id_started == IntPtr.Zero)
				id_started = JNIEnv.GetMethodID (class_ref, "started", "()Z");
			return JNIEnv.CallBooleanMethod  (Handle, id_started);
		}

		static Delegate cb_started_Lcom_drateza_positioning_DratezaFloorDetectorListener_;
		IntPtr id_started_Lcom_drateza_positioning_DratezaFloorDetectorListener_;
#pragma warning disable 0169
		static Delegate GetStarted_Lcom_drateza_positioning_DratezaFloorDetectorListener_Handler ()
		{
			if (cb_started_Lcom_drateza_positioning_DratezaFloorDetectorListener_ == null)
				cb_started_Lcom_drateza_positioning_DratezaFloorDetectorListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Started_Lcom_drateza_positioning_DratezaFloorDetectorListener_);
			return cb_started_Lcom_drateza_positioning_DratezaFloorDetectorListener_;
		}

		static bool n_Started_Lcom_drateza_positioning_DratezaFloorDetectorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Positioning.IDratezaFloorDetector __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.IDratezaFloorDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Positioning.IDratezaFloorDetectorListener p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.IDratezaFloorDetectorListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.Started (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning']/interface[@name='DratezaFloorDetector']/method[@name='started' and count(parameter)=1 and parameter[1][@type='com.drateza.positioning.DratezaFloorDetectorListener']]"
		public unsafe bool Started (global::Com.Drateza.Positioning.IDratezaFloorDetectorListener p0)
		{
			// Same Java method name as the overload above, but the listener parameter gives a
			// different signature and therefore a different method ID.
			if (id_started_Lcom_drateza_positioning_DratezaFloorDetectorListener_ == IntPtr.Zero)
				id_started_Lcom_drateza_positioning_DratezaFloorDetectorListener_ = JNIEnv.GetMethodID (class_ref, "started", "(Lcom/drateza/positioning/DratezaFloorDetectorListener;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return JNIEnv.CallBooleanMethod  (Handle, id_started_Lcom_drateza_positioning_DratezaFloorDetectorListener_, __args);
		}

		static Delegate cb_stop_Lcom_drateza_positioning_DratezaFloorDetectorListener_;
		IntPtr id_stop_Lcom_drateza_positioning_DratezaFloorDetectorListener_;
#pragma warning disable 0169
		static Delegate GetStop_Lcom_drateza_positioning_DratezaFloorDetectorListener_Handler ()
		{
			if (cb_stop_Lcom_drateza_positioning_DratezaFloorDetectorListener_ == null)
				cb_stop_Lcom_drateza_positioning_DratezaFloorDetectorListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Stop_Lcom_drateza_positioning_DratezaFloorDetectorListener_);
			return cb_stop_Lcom_drateza_positioning_DratezaFloorDetectorListener_;
		}

		static void n_Stop_Lcom_drateza_positioning_DratezaFloorDetectorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Positioning.IDratezaFloorDetector __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.IDratezaFloorDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Positioning.IDratezaFloorDetectorListener p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.IDratezaFloorDetectorListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Stop (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning']/interface[@name='DratezaFloorDetector']/method[@name='stop' and count(parameter)=1 and parameter[1][@type='com.drateza.positioning.DratezaFloorDetectorListener']]"
		public unsafe void Stop (global::Com.Drateza.Positioning.IDratezaFloorDetectorListener p0)
		{
			if (id_stop_Lcom_drateza_positioning_DratezaFloorDetectorListener_ == IntPtr.Zero)
				id_stop_Lcom_drateza_positioning_DratezaFloorDetectorListener_ = JNIEnv.GetMethodID (class_ref, "stop", "(Lcom/drateza/positioning/DratezaFloorDetectorListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_stop_Lcom_drateza_positioning_DratezaFloorDetectorListener_, __args);
		}

		/// <summary>
		/// Ties the Java interface name to this type; java_class_ref and JniPeerMembers both read
		/// from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/positioning/DratezaFloorDetector", typeof (IDratezaFloorDetectorInvoker));
	}
}
