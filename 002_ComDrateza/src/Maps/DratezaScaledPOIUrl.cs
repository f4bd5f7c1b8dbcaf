/*
 * Binds the Java class com.drateza.maps.DratezaScaledPOIUrl, a DratezaDataObject built from a
 * JSONObject, and exposes its Scale as a double and its Url as a string. Calls from managed code
 * go to Java through the shared _members table. Each getter's Register attribute names a handler
 * that caches a callback delegate on first use. Java uses that callback to reach a managed
 * override, converting a double directly and a string through a new Java string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Maps {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaScaledPOIUrl']"
	[global::Android.Runtime.Register ("com/drateza/maps/DratezaScaledPOIUrl", DoNotGenerateAcw=true)]
	public partial class DratezaScaledPOIUrl : global::Com.Drateza.Maps.DratezaDataObject {
		/// <summary>
		/// Callback caches for getScale and getUrl, each filled on the first request to its
		/// handler.
		/// </summary>
		static Delegate? cb_getScale;

		static Delegate? cb_getUrl;

		/// <summary>
		/// Hides the inherited class_ref and returns the JNI handle of
		/// com/drateza/maps/DratezaScaledPOIUrl.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java DratezaScaledPOIUrl that already exists; transfer decides who releases the
		/// given reference.
		/// </summary>
		protected DratezaScaledPOIUrl (nint javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaScaledPOIUrl']/constructor[@name='DratezaScaledPOIUrl' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/json/JSONObject;)V", "")]
		public unsafe DratezaScaledPOIUrl (global::Org.Json.JSONObject? p0)
			: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set, as in Java activation, means the Java object exists,
			// so construction stops here.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null JSONObject reaches the Java constructor as null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/json/JSONObject;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// The handle is set before this call, so callbacks made while the Java constructor
				// runs on a managed subclass can find this peer.
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/json/JSONObject;)V", this, __args);
			} finally {
				// Holds p0 until after the JNI calls that use its handle.
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable microsoft.design, CA1033 // Interface methods should be callable by child types
		/// <summary>
		/// Must keep the name that the Scale getter's Register attribute refers to.
		/// </summary>
		static Delegate GetGetScaleHandler ()
		{
			if (cb_getScale == null)
				cb_getScale = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetScale);
			return cb_getScale;
		}

		static double n_GetScale (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaScaledPOIUrl __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaScaledPOIUrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed, possibly overridden, Scale; a double needs no reference
			// handling on the way back to Java.
			return __this.Scale;
		}

		public virtual unsafe double Scale {
			[global::Android.Runtime.Register ("getScale", "()D", "GetGetScaleHandler")]
			get {
				const string __id = "getScale.()D";
				try {
					// The value from Java getScale is returned unchanged, with no rounding or
					// range check.
					var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the getUrl callback; the Url getter's Register attribute names this method.
		/// </summary>
		static Delegate GetGetUrlHandler ()
		{
			if (cb_getUrl == null)
				cb_getUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUrl);
			return cb_getUrl;
		}

		static IntPtr n_GetUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaScaledPOIUrl __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaScaledPOIUrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the managed Url into a new Java string local reference for the caller; a null
			// Url goes back to Java as a null reference.
			return JNIEnv.NewString (__this.Url);
		}

		public virtual unsafe string? Url {
			[global::Android.Runtime.Register ("getUrl", "()Ljava/lang/String;", "GetGetUrlHandler")]
			get {
				const string __id = "getUrl.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Turns the Java String into a managed string and releases its local
					// reference; a null result from Java gives null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning restore microsoft.design, CA1033 // Interface methods should be callable by child types
		/// <summary>
		/// Member table that the constructor and both getters use, keyed by this class's JNI name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/DratezaScaledPOIUrl", typeof (DratezaScaledPOIUrl));
	}
}
