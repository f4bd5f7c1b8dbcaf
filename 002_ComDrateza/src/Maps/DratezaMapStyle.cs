/*
 * Wraps the Java class com.drateza.maps.DratezaMapStyle, which is built from a tile manifest and a
 * name, so managed code can read its name, manifest and tile style and can ask it for a tile
 * provider. The public virtual members call into the Java object behind Handle. The static n_
 * methods take calls coming from Java and forward them to those members, so managed overrides
 * answer Java callers. Its createTileProvider overloads take a DratezaMapLayer or a string,
 * mirroring DratezaMapLayer's overloads, which take a style or a string.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Maps {
	/// <summary>
	/// Binds the Java class com.drateza.maps.DratezaMapStyle. No Java wrapper class is generated,
	/// so this name must match the one in the Java library.
	/// </summary>
	[Register ("com/drateza/maps/DratezaMapStyle", DoNotGenerateAcw = true)]
	public class DratezaMapStyle : Java.Lang.Object {
		/// <summary>
		/// Cached callback delegates, filled on first use by the matching Get...Handler and reused
		/// afterwards.
		/// </summary>
		static Delegate cb_getName;
		static Delegate cb_getTileManifest;
		static Delegate cb_getTileStyle;
		static Delegate cb_createTileProvider_Lcom_drateza_maps_DratezaMapLayer_;
		static Delegate cb_createTileProvider_Ljava_lang_String_;

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper owns the reference.
		/// </summary>
		protected DratezaMapStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates the Java object from a manifest and a name string; a null manifest reaches Java
		/// as a null reference.
		/// </summary>
		[Register (".ctor", "(Lcom/drateza/maps/DratezaTileManifest;Ljava/lang/String;)V", "")]
		public unsafe DratezaMapStyle (DratezaTileManifest p0, string p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/drateza/maps/DratezaTileManifest;Ljava/lang/String;)V";
			// Already set when the runtime activates this wrapper for an existing Java instance,
			// in which case no new Java object may be created.
			if (Handle != IntPtr.Zero)
				return;
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// The handle is stored between the two creation steps so that Java code calling
				// back during construction can find this managed peer. GetType() lets a managed
				// subclass get its own Java type.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The name's local reference is freed, and the manifest wrapper is kept alive
				// until this point, even when construction throws.
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Reached through the connector named in getName's Register attribute; it builds the
		/// delegate once and caches it.
		/// </summary>
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetName));
			return cb_getName;
		}

		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<DratezaMapStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed name is copied into a new Java string local reference, which Java
			// receives as the return value.
			return JNIEnv.NewString (__this.Name);
		}

		public virtual unsafe string Name {
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getName.()Ljava/lang/String;", this, null);
				// Reads the Java string and frees its local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetTileManifestHandler ()
		{
			if (cb_getTileManifest == null)
				cb_getTileManifest = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetTileManifest));
			return cb_getTileManifest;
		}

		static IntPtr n_GetTileManifest (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<DratezaMapStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TileManifest);
		}

		public virtual unsafe DratezaTileManifest TileManifest {
			[Register ("getTileManifest", "()Lcom/drateza/maps/DratezaTileManifest;", "GetGetTileManifestHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTileManifest.()Lcom/drateza/maps/DratezaTileManifest;", this, null);
				return Java.Lang.Object.GetObject<DratezaTileManifest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetTileStyleHandler ()
		{
			if (cb_getTileStyle == null)
				cb_getTileStyle = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetTileStyle));
			return cb_getTileStyle;
		}

		static IntPtr n_GetTileStyle (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<DratezaMapStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands the tile style back to Java as a local reference to its Java object.
			return JNIEnv.ToLocalJniHandle (__this.TileStyle);
		}

		public virtual unsafe DratezaTileStyle TileStyle {
			[Register ("getTileStyle", "()Lcom/drateza/maps/DratezaTileStyle;", "GetGetTileStyleHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTileStyle.()Lcom/drateza/maps/DratezaTileStyle;", this, null);
				// Finds or creates the managed wrapper for the returned DratezaTileStyle and takes
				// over the local reference.
				return Java.Lang.Object.GetObject<DratezaTileStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetCreateTileProvider_Lcom_drateza_maps_DratezaMapLayer_Handler ()
		{
			if (cb_createTileProvider_Lcom_drateza_maps_DratezaMapLayer_ == null)
				cb_createTileProvider_Lcom_drateza_maps_DratezaMapLayer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_CreateTileProvider_Lcom_drateza_maps_DratezaMapLayer_));
			return cb_createTileProvider_Lcom_drateza_maps_DratezaMapLayer_;
		}

		static IntPtr n_CreateTileProvider_Lcom_drateza_maps_DratezaMapLayer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<DratezaMapStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The layer argument is borrowed from the Java caller, so DoNotTransfer leaves its
			// reference alive.
			var p0 = Java.Lang.Object.GetObject<DratezaMapLayer> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateTileProvider (p0));
		}

		[Register ("createTileProvider", "(Lcom/drateza/maps/DratezaMapLayer;)Lcom/drateza/maps/DratezaTileProvider;", "GetCreateTileProvider_Lcom_drateza_maps_DratezaMapLayer_Handler")]
		public virtual unsafe DratezaTileProvider CreateTileProvider (DratezaMapLayer p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				// Dispatches virtually on the Java side, so an override of createTileProvider in a
				// Java subclass answers.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createTileProvider.(Lcom/drateza/maps/DratezaMapLayer;)Lcom/drateza/maps/DratezaTileProvider;", this, __args);
				return Java.Lang.Object.GetObject<DratezaTileProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// p0's handle was passed raw, so its wrapper is kept reachable until the call
				// returns.
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetCreateTileProvider_Ljava_lang_String_Handler ()
		{
			if (cb_createTileProvider_Ljava_lang_String_ == null)
				cb_createTileProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_CreateTileProvider_Ljava_lang_String_));
			return cb_createTileProvider_Ljava_lang_String_;
		}

		static IntPtr n_CreateTileProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<DratezaMapStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string argument into a managed string and leaves the caller's
			// reference intact.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateTileProvider (p0));
		}

		[Register ("createTileProvider", "(Ljava/lang/String;)Lcom/drateza/maps/DratezaTileProvider;", "GetCreateTileProvider_Ljava_lang_String_Handler")]
		public virtual unsafe DratezaTileProvider CreateTileProvider (string p0)
		{
			// Local reference for the string argument, released in the finally block after the
			// Java call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createTileProvider.(Ljava/lang/String;)Lcom/drateza/maps/DratezaTileProvider;", this, __args);
				return Java.Lang.Object.GetObject<DratezaTileProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Binds the Java class name to this type; all JNI calls, the constructor's creation steps
		/// and class_ref resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/DratezaMapStyle", typeof (DratezaMapStyle));
	}
}
