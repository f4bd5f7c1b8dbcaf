/*
 * Wraps the Java class com.drateza.maps.DratezaMapLayer so managed code can read its zoom range,
 * name, tile width and height, tile manifest and zoom-level map, and can ask it for a tile
 * provider. Calls cross JNI in two directions. The public virtual members invoke the Java methods
 * on the object behind Handle. The static n_ methods receive calls coming from Java and forward
 * them to those members, so overrides in a managed subclass answer Java callers. Each Register
 * attribute names the Java method, its JNI signature and the Get...Handler that builds and caches
 * the callback delegate in a cb_ field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Maps {
	/// <summary>
	/// Binds the existing Java class com.drateza.maps.DratezaMapLayer. DoNotGenerateAcw stops a
	/// Java wrapper class from being generated, so this name must match the class shipped in the
	/// Java library.
	/// </summary>
	[Register ("com/drateza/maps/DratezaMapLayer", DoNotGenerateAcw = true)]
	public class DratezaMapLayer : Java.Lang.Object {
		/// <summary>
		/// Callback delegates, one per Java method that managed code can override. Each stays null
		/// until its Get...Handler first runs and is then reused. The two createTileProvider fields
		/// carry the parameter type in their names because each overload needs its own delegate.
		/// </summary>
		static Delegate cb_getMaxZoomLevel;
		static Delegate cb_getMinZoomLevel;
		static Delegate cb_getName;
		static Delegate cb_getTileHeight;
		static Delegate cb_getTileManifest;
		static Delegate cb_getTileWidth;
		static Delegate cb_getZoomLevels;
		static Delegate cb_createTileProvider_Lcom_drateza_maps_DratezaMapStyle_;
		static Delegate cb_createTileProvider_Ljava_lang_String_;

		/// <summary>
		/// Raw JNI handle of the Java class, read from _members, for other code in this assembly
		/// that needs the jclass.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's Java class and managed type to
		/// the runtime, both taken from the same _members table.
		/// </summary>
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

		protected DratezaMapLayer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java DratezaMapLayer from a manifest, a name string, two ints and a map
		/// from Integer keys to zoom levels; a null p0 reaches Java as a null reference.
		/// </summary>
		[Register (".ctor", "(Lcom/drateza/maps/DratezaTileManifest;Ljava/lang/String;IILjava/util/Map;)V", "")]
		public unsafe DratezaMapLayer (DratezaTileManifest p0, string p1, int p2, int p3, IDictionary<Java.Lang.Integer, DratezaMapZoomLevel> p4) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/drateza/maps/DratezaTileManifest;Ljava/lang/String;IILjava/util/Map;)V";
			// Handle is already set when the runtime activates this wrapper for a Java instance
			// that already exists, so a second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;
			// The string and the map become JNI local references here and are deleted in the
			// finally block, whether or not construction succeeds.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p4 = JavaDictionary<Java.Lang.Integer, DratezaMapZoomLevel>.ToLocalJniHandle (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (native_p4);
				// GetType() lets creation use the runtime type, which may be a managed subclass.
				// The handle is stored before FinishCreateInstance so that Java calling back into
				// this object during the remaining construction step can find its managed peer.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p4);
				// Keeps the managed wrappers p0 and p4 reachable until the JNI calls have
				// returned, because only their raw handles were passed to Java.
				GC.KeepAlive (p0);
				GC.KeepAlive (p4);
			}
		}

		/// <summary>
		/// The runtime reaches this through the connector name in the Register attribute on
		/// MaxZoomLevel when it binds getMaxZoomLevel for a managed subclass. The delegate is built
		/// once and cached, and the other Get...Handler methods work the same way.
		/// </summary>
		static Delegate GetGetMaxZoomLevelHandler ()
		{
			if (cb_getMaxZoomLevel == null)
				cb_getMaxZoomLevel = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_F (n_GetMaxZoomLevel));
			return cb_getMaxZoomLevel;
		}

		/// <summary>
		/// Entry point when Java calls getMaxZoomLevel. It looks up the managed peer of
		/// native__this without taking over its reference, then reads the property, which runs a
		/// managed override if there is one.
		/// </summary>
		static float n_GetMaxZoomLevel (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<DratezaMapLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxZoomLevel;
		}

		public virtual unsafe float MaxZoomLevel {
			[Register ("getMaxZoomLevel", "()F", "GetGetMaxZoomLevelHandler")]
			get {
				// A virtual Java call, so an override of getMaxZoomLevel in a Java subclass
				// answers; the null argument pointer matches the empty parameter list.
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getMaxZoomLevel.()F", this, null);
			}
		}

		static Delegate GetGetMinZoomLevelHandler ()
		{
			if (cb_getMinZoomLevel == null)
				cb_getMinZoomLevel = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_F (n_GetMinZoomLevel));
			return cb_getMinZoomLevel;
		}

		static float n_GetMinZoomLevel (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<DratezaMapLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MinZoomLevel;
		}

		public virtual unsafe float MinZoomLevel {
			[Register ("getMinZoomLevel", "()F", "GetGetMinZoomLevelHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getMinZoomLevel.()F", this, null);
			}
		}

		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetName));
			return cb_getName;
		}

		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<DratezaMapLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java expects a JNI string handle, so the managed name is copied into a new local
			// reference that becomes the return value.
			return JNIEnv.NewString (__this.Name);
		}

		public virtual unsafe string Name {
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getName.()Ljava/lang/String;", this, null);
				// GetString copies the returned Java string into a managed string and, because of
				// TransferLocalRef, frees the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetTileHeightHandler ()
		{
			if (cb_getTileHeight == null)
				cb_getTileHeight = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetTileHeight));
			return cb_getTileHeight;
		}

		static int n_GetTileHeight (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<DratezaMapLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TileHeight;
		}

		public virtual unsafe int TileHeight {
			[Register ("getTileHeight", "()I", "GetGetTileHeightHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getTileHeight.()I", this, null);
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
			var __this = Java.Lang.Object.GetObject<DratezaMapLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Object results go back to Java as a new local reference to the manifest's Java
			// object.
			return JNIEnv.ToLocalJniHandle (__this.TileManifest);
		}

		public virtual unsafe DratezaTileManifest TileManifest {
			[Register ("getTileManifest", "()Lcom/drateza/maps/DratezaTileManifest;", "GetGetTileManifestHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTileManifest.()Lcom/drateza/maps/DratezaTileManifest;", this, null);
				// GetObject finds or creates the managed wrapper for the returned Java object and
				// takes ownership of the local reference.
				return Java.Lang.Object.GetObject<DratezaTileManifest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetTileWidthHandler ()
		{
			if (cb_getTileWidth == null)
				cb_getTileWidth = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetTileWidth));
			return cb_getTileWidth;
		}

		static int n_GetTileWidth (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<DratezaMapLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TileWidth;
		}

		public virtual unsafe int TileWidth {
			[Register ("getTileWidth", "()I", "GetGetTileWidthHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getTileWidth.()I", this, null);
			}
		}

		static Delegate GetGetZoomLevelsHandler ()
		{
			if (cb_getZoomLevels == null)
				cb_getZoomLevels = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetZoomLevels));
			return cb_getZoomLevels;
		}

		static IntPtr n_GetZoomLevels (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<DratezaMapLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed dictionary is handed to Java as a local reference to a java.util.Map.
			return JavaDictionary<Java.Lang.Integer, DratezaMapZoomLevel>.ToLocalJniHandle (__this.ZoomLevels);
		}

		public virtual unsafe IDictionary<Java.Lang.Integer, DratezaMapZoomLevel> ZoomLevels {
			[Register ("getZoomLevels", "()Ljava/util/Map;", "GetGetZoomLevelsHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getZoomLevels.()Ljava/util/Map;", this, null);
				// FromJniHandle wraps the returned java.util.Map as an IDictionary with Integer
				// keys and takes ownership of the local reference.
				return JavaDictionary<Java.Lang.Integer, DratezaMapZoomLevel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetCreateTileProvider_Lcom_drateza_maps_DratezaMapStyle_Handler ()
		{
			if (cb_createTileProvider_Lcom_drateza_maps_DratezaMapStyle_ == null)
				cb_createTileProvider_Lcom_drateza_maps_DratezaMapStyle_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_CreateTileProvider_Lcom_drateza_maps_DratezaMapStyle_));
			return cb_createTileProvider_Lcom_drateza_maps_DratezaMapStyle_;
		}

		static IntPtr n_CreateTileProvider_Lcom_drateza_maps_DratezaMapStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<DratezaMapLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The style argument belongs to the Java caller, so its wrapper is looked up with
			// DoNotTransfer and the reference is not deleted here.
			var p0 = Java.Lang.Object.GetObject<DratezaMapStyle> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateTileProvider (p0));
		}

		[Register ("createTileProvider", "(Lcom/drateza/maps/DratezaMapStyle;)Lcom/drateza/maps/DratezaTileProvider;", "GetCreateTileProvider_Lcom_drateza_maps_DratezaMapStyle_Handler")]
		public virtual unsafe DratezaTileProvider CreateTileProvider (DratezaMapStyle p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createTileProvider.(Lcom/drateza/maps/DratezaMapStyle;)Lcom/drateza/maps/DratezaTileProvider;", this, __args);
				return Java.Lang.Object.GetObject<DratezaTileProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// p0 must stay reachable until Java has returned, since only its handle was
				// passed.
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
			var __this = Java.Lang.Object.GetObject<DratezaMapLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string argument into a managed string without releasing the caller's
			// reference.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateTileProvider (p0));
		}

		[Register ("createTileProvider", "(Ljava/lang/String;)Lcom/drateza/maps/DratezaTileProvider;", "GetCreateTileProvider_Ljava_lang_String_Handler")]
		public virtual unsafe DratezaTileProvider CreateTileProvider (string p0)
		{
			// The managed string becomes a Java string local reference, which is deleted in the
			// finally block after the call.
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
		/// Binds the Java class name to this managed type; every JNI call, the constructor and
		/// class_ref go through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/DratezaMapLayer", typeof (DratezaMapLayer));
	}
}
