/*
 * Wraps a Java object that implements com/drateza/positioning/DratezaSpaceDetectorListener so
 * managed code can invoke its two callbacks, didDetectSpace and isValidSpace, through JNI.
 * Construction checks the handle against the interface class and keeps a global reference to the
 * object's concrete class. Each method ID is resolved against that class on first call and cached.
 * The static n_* methods and their cached delegates carry calls from Java into a managed listener,
 * converting each handle to a peer without taking ownership.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Positioning {
    // Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.positioning']/interface[@name='DratezaSpaceDetectorListener']"
    [global::Android.Runtime.Register ("com/drateza/positioning/DratezaSpaceDetectorListener", DoNotGenerateAcw=true)]
    internal class IDratezaSpaceDetectorListenerInvoker : global::Java.Lang.Object, global::Com.Drateza.Positioning.IDratezaSpaceDetectorListener {

        /// <summary>
        /// Peer-member table keyed by the listener interface name. It supplies the interface class
        /// for Validate and the managed type for ThresholdType.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/drateza/positioning/DratezaSpaceDetectorListener", typeof (IDratezaSpaceDetectorListenerInvoker));

        /// <summary>
        /// Handle of the listener interface class, used only for the instance check in Validate.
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
        /// Returns the managed listener peer for handle, with transfer deciding who must release
        /// the JNI reference.
        /// </summary>
        public static global::Com.Drateza.Positioning.IDratezaSpaceDetectorListener GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.IDratezaSpaceDetectorListener> (handle, transfer);
        }

        /// <summary>
        /// Validate throws InvalidCastException before the base takes the handle when the Java
        /// object is not a DratezaSpaceDetectorListener.
        /// </summary>
        public IDratezaSpaceDetectorListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // Promotes the concrete class's local reference to a global one so later calls can use
            // it outside this JNI frame. The local reference is then freed immediately.
            IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Passes handle through unchanged, or throws InvalidCastException naming the actual Java
        /// class when that object does not implement the listener interface.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref)) {
                throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.drateza.positioning.DratezaSpaceDetectorListener'.");
            }
            return handle;
        }
        
        /// <summary>
        /// Deletes the global class reference once and zeroes it, so a repeated Dispose does not
        /// free it again.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// Global reference to the concrete Java class. The didDetectSpace and isValidSpace lookups
        /// resolve against it.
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
		/// Static delegate cache for the didDetectSpace callback. It stays null until first
		/// requested.
		/// </summary>
		static Delegate? cb_didDetectSpace_Lcom_drateza_maps_DratezaEntity_;
#pragma warning restore CA1416, CA1422

#pragma warning disable CA1416, CA1422
		static Delegate GetDidDetectSpace_Lcom_drateza_maps_DratezaEntity_Handler ()
		{
			if (cb_didDetectSpace_Lcom_drateza_maps_DratezaEntity_ == null)
				cb_didDetectSpace_Lcom_drateza_maps_DratezaEntity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DidDetectSpace_Lcom_drateza_maps_DratezaEntity_);
			return cb_didDetectSpace_Lcom_drateza_maps_DratezaEntity_;
		}

		/// <summary>
		/// Java-to-managed entry point for didDetectSpace. The listener and entity handles stay
		/// owned by the JNI caller.
		/// </summary>
		static void n_DidDetectSpace_Lcom_drateza_maps_DratezaEntity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Positioning.IDratezaSpaceDetectorListener __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.IDratezaSpaceDetectorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Maps.DratezaEntity p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaEntity> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.DidDetectSpace (p0);
		}
#pragma warning restore CA1416, CA1422
		IntPtr id_didDetectSpace_Lcom_drateza_maps_DratezaEntity_;
		/// <summary>
		/// Forwards the entity to Java didDetectSpace. The method ID is looked up from class_ref on
		/// the first call only.
		/// </summary>
		public unsafe void DidDetectSpace (global::Com.Drateza.Maps.DratezaEntity p0)
		{
			if (id_didDetectSpace_Lcom_drateza_maps_DratezaEntity_ == IntPtr.Zero)
				id_didDetectSpace_Lcom_drateza_maps_DratezaEntity_ = JNIEnv.GetMethodID (class_ref, "didDetectSpace", "(Lcom/drateza/maps/DratezaEntity;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_didDetectSpace_Lcom_drateza_maps_DratezaEntity_, __args);
		}

#pragma warning disable CA1416, CA1422
		/// <summary>
		/// Static delegate cache for the isValidSpace callback.
		/// </summary>
		static Delegate? cb_isValidSpace_Lcom_drateza_maps_DratezaEntity_;
#pragma warning restore CA1416, CA1422

#pragma warning disable CA1416, CA1422
		static Delegate GetIsValidSpace_Lcom_drateza_maps_DratezaEntity_Handler ()
		{
			if (cb_isValidSpace_Lcom_drateza_maps_DratezaEntity_ == null)
				cb_isValidSpace_Lcom_drateza_maps_DratezaEntity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsValidSpace_Lcom_drateza_maps_DratezaEntity_);
			return cb_isValidSpace_Lcom_drateza_maps_DratezaEntity_;
		}

		/// <summary>
		/// Java-to-managed entry point for isValidSpace. It borrows both handles and returns the
		/// managed bool to Java.
		/// </summary>
		static bool n_IsValidSpace_Lcom_drateza_maps_DratezaEntity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Positioning.IDratezaSpaceDetectorListener __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.IDratezaSpaceDetectorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Maps.DratezaEntity p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaEntity> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsValidSpace (p0);
		}
#pragma warning restore CA1416, CA1422
		IntPtr id_isValidSpace_Lcom_drateza_maps_DratezaEntity_;
		/// <summary>
		/// Asks the Java listener whether the entity is a valid space, using a cached method ID and
		/// a one-slot stack argument array.
		/// </summary>
		public unsafe bool IsValidSpace (global::Com.Drateza.Maps.DratezaEntity p0)
		{
			if (id_isValidSpace_Lcom_drateza_maps_DratezaEntity_ == IntPtr.Zero)
				id_isValidSpace_Lcom_drateza_maps_DratezaEntity_ = JNIEnv.GetMethodID (class_ref, "isValidSpace", "(Lcom/drateza/maps/DratezaEntity;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isValidSpace_Lcom_drateza_maps_DratezaEntity_, __args);
		}
	}
}
