/*
 * Lets managed code drive a Java object that implements
 * com/drateza/positioning/DratezaSpaceDetector through JNI, and lets Java call into a managed
 * implementation. The constructor checks that the handle really is that interface, then keeps a
 * global reference to the object's concrete Java class in class_ref. Each public method looks up
 * its JNI method ID against class_ref on first use and caches it. It then packs its argument into
 * a stack-allocated JValue array and makes the call. In the other direction, each static n_*
 * method turns the raw JNI handles into managed peers and forwards to the interface method. Each
 * Get*Handler builds the delegate for its n_* method once and caches it in a static field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Positioning {
    // Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.positioning']/interface[@name='DratezaSpaceDetector']"
    [global::Android.Runtime.Register ("com/drateza/positioning/DratezaSpaceDetector", DoNotGenerateAcw=true)]
    internal class IDratezaSpaceDetectorInvoker : global::Java.Lang.Object, global::Com.Drateza.Positioning.IDratezaSpaceDetector {

        /// <summary>
        /// Peer-member table keyed by the Java interface name and this managed type.
        /// java_class_ref, JniPeerMembers and ThresholdType all read from it, so the name here must
        /// match the Register attribute.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/drateza/positioning/DratezaSpaceDetector", typeof (IDratezaSpaceDetectorInvoker));

        /// <summary>
        /// Returns the Java interface class itself, not the object's concrete class. Validate needs
        /// it for the instance check before any instance exists.
        /// </summary>
        static IntPtr java_class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle; // Use this so we can call this from subclasses
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Returns the managed peer for handle. transfer decides whether the peer takes ownership
        /// of the JNI reference, so callers pass DoNotTransfer when they must keep and delete the
        /// reference themselves.
        /// </summary>
        public static global::Com.Drateza.Positioning.IDratezaSpaceDetector GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.IDratezaSpaceDetector> (handle, transfer);
        }

        /// <summary>
        /// Validate runs inside the base-constructor argument. A handle whose Java object is not a
        /// DratezaSpaceDetector therefore throws InvalidCastException before the wrapper takes the
        /// handle over.
        /// </summary>
        public IDratezaSpaceDetectorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference to the concrete runtime class, which may be
            // a class implementing the interface. That reference dies with the current JNI frame,
            // so it is promoted to a global one before being stored. The local one is then freed
            // at once so it does not use up local-reference slots.
            IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Returns handle unchanged so it can sit inline in the base-constructor call. On failure
        /// it throws before the base object takes the handle.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            // IsInstanceOf also accepts any class that implements the interface, so only objects
            // unrelated to the interface are rejected.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref)) {
                throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.drateza.positioning.DratezaSpaceDetector'.");
            }
            return handle;
        }
        
        /// <summary>
        /// Releases the global class reference that this instance owns. Zeroing it afterwards makes
        /// a second Dispose call skip the delete instead of freeing the same reference twice.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// Global reference to the wrapped object's concrete Java class, created in the constructor
        /// and released in Dispose. Every GetMethodID lookup in this class resolves against it.
        /// </summary>
        IntPtr class_ref;

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return this.class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

#pragma warning disable CA1416, CA1422
		/// <summary>
		/// Static delegate cache shared by all instances. It stays null until the handler is first
		/// requested.
		/// </summary>
		static Delegate? cb_getCurrentSpace_Lcom_drateza_positioning_DratezaSpaceDetectorListener_;
#pragma warning restore CA1416, CA1422

#pragma warning disable CA1416, CA1422
		/// <summary>
		/// Creates the delegate for n_GetCurrentSpace once, using a delegate type whose shape
		/// matches that method, and returns the cached one on later calls.
		/// </summary>
		static Delegate GetGetCurrentSpace_Lcom_drateza_positioning_DratezaSpaceDetectorListener_Handler ()
		{
			if (cb_getCurrentSpace_Lcom_drateza_positioning_DratezaSpaceDetectorListener_ == null)
				cb_getCurrentSpace_Lcom_drateza_positioning_DratezaSpaceDetectorListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetCurrentSpace_Lcom_drateza_positioning_DratezaSpaceDetectorListener_);
			return cb_getCurrentSpace_Lcom_drateza_positioning_DratezaSpaceDetectorListener_;
		}

		/// <summary>
		/// Java-to-managed entry point. Both handles are looked up with DoNotTransfer because the
		/// JNI caller still owns those references. The managed result goes back to Java as a new
		/// local reference.
		/// </summary>
		static IntPtr n_GetCurrentSpace_Lcom_drateza_positioning_DratezaSpaceDetectorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Positioning.IDratezaSpaceDetector __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.IDratezaSpaceDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Positioning.IDratezaSpaceDetectorListener p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.IDratezaSpaceDetectorListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Maps.DratezaEntity __ret = __this.GetCurrentSpace (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore CA1416, CA1422
		/// <summary>
		/// Method ID cache for this instance. It stays zero until the first GetCurrentSpace call
		/// fills it from class_ref.
		/// </summary>
		IntPtr id_getCurrentSpace_Lcom_drateza_positioning_DratezaSpaceDetectorListener_;
		/// <summary>
		/// Calls Java getCurrentSpace with the listener and wraps the returned Java object as a
		/// DratezaEntity.
		/// </summary>
		public unsafe global::Com.Drateza.Maps.DratezaEntity GetCurrentSpace (global::Com.Drateza.Positioning.IDratezaSpaceDetectorListener p0)
		{
			if (id_getCurrentSpace_Lcom_drateza_positioning_DratezaSpaceDetectorListener_ == IntPtr.Zero)
				id_getCurrentSpace_Lcom_drateza_positioning_DratezaSpaceDetectorListener_ = JNIEnv.GetMethodID (class_ref, "getCurrentSpace", "(Lcom/drateza/positioning/DratezaSpaceDetectorListener;)Lcom/drateza/maps/DratezaEntity;");
			// One-slot argument array on the stack. It lives only for this call and carries the
			// listener's handle.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The Java result arrives as a local reference. TransferLocalRef hands that reference
			// to the returned peer, so it must not be deleted here as well.
			return global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaEntity> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCurrentSpace_Lcom_drateza_positioning_DratezaSpaceDetectorListener_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

#pragma warning disable CA1416, CA1422
		/// <summary>
		/// Static cache for the initialize callback delegate, created on first request.
		/// </summary>
		static Delegate? cb_initialize_Lcom_drateza_maps_SuccessListener_;
#pragma warning restore CA1416, CA1422

#pragma warning disable CA1416, CA1422
		static Delegate GetInitialize_Lcom_drateza_maps_SuccessListener_Handler ()
		{
			if (cb_initialize_Lcom_drateza_maps_SuccessListener_ == null)
				cb_initialize_Lcom_drateza_maps_SuccessListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Initialize_Lcom_drateza_maps_SuccessListener_);
			return cb_initialize_Lcom_drateza_maps_SuccessListener_;
		}

		/// <summary>
		/// Java-to-managed entry point for initialize. The this and listener handles are borrowed,
		/// not owned, and the call returns nothing.
		/// </summary>
		static void n_Initialize_Lcom_drateza_maps_SuccessListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Positioning.IDratezaSpaceDetector __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.IDratezaSpaceDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Maps.ISuccessListener p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.ISuccessListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Initialize (p0);
		}
#pragma warning restore CA1416, CA1422
		/// <summary>
		/// Per-instance cache for the initialize method ID, filled on first use.
		/// </summary>
		IntPtr id_initialize_Lcom_drateza_maps_SuccessListener_;
		/// <summary>
		/// Calls Java initialize with the success listener. The method ID is resolved once from
		/// class_ref, and the single argument goes through a one-slot stack array.
		/// </summary>
		public unsafe void Initialize (global::Com.Drateza.Maps.ISuccessListener p0)
		{
			if (id_initialize_Lcom_drateza_maps_SuccessListener_ == IntPtr.Zero)
				id_initialize_Lcom_drateza_maps_SuccessListener_ = JNIEnv.GetMethodID (class_ref, "initialize", "(Lcom/drateza/maps/SuccessListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_initialize_Lcom_drateza_maps_SuccessListener_, __args);
		}

#pragma warning disable CA1416, CA1422
		/// <summary>
		/// Static cache for the start callback delegate.
		/// </summary>
		static Delegate? cb_start_Lcom_drateza_positioning_DratezaSpaceDetectorListener_;
#pragma warning restore CA1416, CA1422

#pragma warning disable CA1416, CA1422
		static Delegate GetStart_Lcom_drateza_positioning_DratezaSpaceDetectorListener_Handler ()
		{
			if (cb_start_Lcom_drateza_positioning_DratezaSpaceDetectorListener_ == null)
				cb_start_Lcom_drateza_positioning_DratezaSpaceDetectorListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Start_Lcom_drateza_positioning_DratezaSpaceDetectorListener_);
			return cb_start_Lcom_drateza_positioning_DratezaSpaceDetectorListener_;
		}

		/// <summary>
		/// Java-to-managed entry point for start. It borrows both handles and forwards to Start.
		/// </summary>
		static void n_Start_Lcom_drateza_positioning_DratezaSpaceDetectorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Positioning.IDratezaSpaceDetector __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.IDratezaSpaceDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Positioning.IDratezaSpaceDetectorListener p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.IDratezaSpaceDetectorListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Start (p0);
		}
#pragma warning restore CA1416, CA1422
		/// <summary>
		/// Per-instance cache for the start method ID.
		/// </summary>
		IntPtr id_start_Lcom_drateza_positioning_DratezaSpaceDetectorListener_;
		/// <summary>
		/// Calls Java start with the listener. It follows the same lookup-once, one-argument
		/// pattern as Initialize.
		/// </summary>
		public unsafe void Start (global::Com.Drateza.Positioning.IDratezaSpaceDetectorListener p0)
		{
			if (id_start_Lcom_drateza_positioning_DratezaSpaceDetectorListener_ == IntPtr.Zero)
				id_start_Lcom_drateza_positioning_DratezaSpaceDetectorListener_ = JNIEnv.GetMethodID (class_ref, "start", "(Lcom/drateza/positioning/DratezaSpaceDetectorListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_start_Lcom_drateza_positioning_DratezaSpaceDetectorListener_, __args);
		}

#pragma warning disable CA1416, CA1422
		/// <summary>
		/// Static cache for the delegate behind the no-argument started overload.
		/// </summary>
		static Delegate? cb_started;
#pragma warning restore CA1416, CA1422

#pragma warning disable CA1416, CA1422
		static Delegate GetStartedHandler ()
		{
			if (cb_started == null)
				cb_started = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Started);
			return cb_started;
		}

		/// <summary>
		/// Java-to-managed entry point for started(). Only the this handle is converted, and the
		/// bool result goes straight back to Java.
		/// </summary>
		static bool n_Started (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Positioning.IDratezaSpaceDetector __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.IDratezaSpaceDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Started ();
		}
#pragma warning restore CA1416, CA1422
		/// <summary>
		/// Separate ID cache for started(). The overload that takes a listener has a different JNI
		/// signature and so a different method ID.
		/// </summary>
		IntPtr id_started;
		/// <summary>
		/// Takes no arguments, so it calls CallBooleanMethod with no JValue array.
		/// </summary>
		public bool Started ()
		{
			if (id_started == IntPtr.Zero)
				id_started = JNIEnv.GetMethodID (class_ref, "started", "()Z");
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_started);
		}

#pragma warning disable CA1416, CA1422
		/// <summary>
		/// Static cache for the delegate behind the started overload that takes a listener.
		/// </summary>
		static Delegate? cb_started_Lcom_drateza_positioning_DratezaSpaceDetectorListener_;
#pragma warning restore CA1416, CA1422

#pragma warning disable CA1416, CA1422
		static Delegate GetStarted_Lcom_drateza_positioning_DratezaSpaceDetectorListener_Handler ()
		{
			if (cb_started_Lcom_drateza_positioning_DratezaSpaceDetectorListener_ == null)
				cb_started_Lcom_drateza_positioning_DratezaSpaceDetectorListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Started_Lcom_drateza_positioning_DratezaSpaceDetectorListener_);
			return cb_started_Lcom_drateza_positioning_DratezaSpaceDetectorListener_;
		}

		/// <summary>
		/// Java-to-managed entry point for started(listener). It borrows both handles and returns
		/// the managed bool.
		/// </summary>
		static bool n_Started_Lcom_drateza_positioning_DratezaSpaceDetectorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Positioning.IDratezaSpaceDetector __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.IDratezaSpaceDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Positioning.IDratezaSpaceDetectorListener p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.IDratezaSpaceDetectorListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return __this.Started (p0);
		}
#pragma warning restore CA1416, CA1422
		/// <summary>
		/// ID cache for the "(listener)Z" signature of started, kept apart from id_started.
		/// </summary>
		IntPtr id_started_Lcom_drateza_positioning_DratezaSpaceDetectorListener_;
		/// <summary>
		/// Calls Java started with the listener and returns its boolean result.
		/// </summary>
		public unsafe bool Started (global::Com.Drateza.Positioning.IDratezaSpaceDetectorListener p0)
		{
			if (id_started_Lcom_drateza_positioning_DratezaSpaceDetectorListener_ == IntPtr.Zero)
				id_started_Lcom_drateza_positioning_DratezaSpaceDetectorListener_ = JNIEnv.GetMethodID (class_ref, "started", "(Lcom/drateza/positioning/DratezaSpaceDetectorListener;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_started_Lcom_drateza_positioning_DratezaSpaceDetectorListener_, __args);
		}

#pragma warning disable CA1416, CA1422
		/// <summary>
		/// Static cache for the stop callback delegate.
		/// </summary>
		static Delegate? cb_stop_Lcom_drateza_positioning_DratezaSpaceDetectorListener_;
#pragma warning restore CA1416, CA1422

#pragma warning disable CA1416, CA1422
		static Delegate GetStop_Lcom_drateza_positioning_DratezaSpaceDetectorListener_Handler ()
		{
			if (cb_stop_Lcom_drateza_positioning_DratezaSpaceDetectorListener_ == null)
				cb_stop_Lcom_drateza_positioning_DratezaSpaceDetectorListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Stop_Lcom_drateza_positioning_DratezaSpaceDetectorListener_);
			return cb_stop_Lcom_drateza_positioning_DratezaSpaceDetectorListener_;
		}

		/// <summary>
		/// Java-to-managed entry point for stop. It borrows both handles and forwards to Stop.
		/// </summary>
		static void n_Stop_Lcom_drateza_positioning_DratezaSpaceDetectorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Positioning.IDratezaSpaceDetector __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.IDratezaSpaceDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Positioning.IDratezaSpaceDetectorListener p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.IDratezaSpaceDetectorListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Stop (p0);
		}
#pragma warning restore CA1416, CA1422
		/// <summary>
		/// Per-instance cache for the stop method ID.
		/// </summary>
		IntPtr id_stop_Lcom_drateza_positioning_DratezaSpaceDetectorListener_;
		/// <summary>
		/// Calls Java stop with the listener. It follows the same lookup-once, one-argument pattern
		/// as Start.
		/// </summary>
		public unsafe void Stop (global::Com.Drateza.Positioning.IDratezaSpaceDetectorListener p0)
		{
			if (id_stop_Lcom_drateza_positioning_DratezaSpaceDetectorListener_ == IntPtr.Zero)
				id_stop_Lcom_drateza_positioning_DratezaSpaceDetectorListener_ = JNIEnv.GetMethodID (class_ref, "stop", "(Lcom/drateza/positioning/DratezaSpaceDetectorListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_stop_Lcom_drateza_positioning_DratezaSpaceDetectorListener_, __args);
		}
	}
}
