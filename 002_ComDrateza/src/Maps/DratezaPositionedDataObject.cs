/*
 * Binds the Java class com.drateza.maps.DratezaPositionedDataObject, which extends
 * DratezaDataObject. It provides a JSONObject constructor and a Position getter that returns a
 * FloorPosition. The constructor and the getter call Java through the shared _members table. The
 * cached getPosition callback lets Java reach a managed override of Position.
 * DratezaNavigationNode chains to the protected handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Maps {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaPositionedDataObject']"
	[global::Android.Runtime.Register ("com/drateza/maps/DratezaPositionedDataObject", DoNotGenerateAcw=true)]
	public partial class DratezaPositionedDataObject : global::Com.Drateza.Maps.DratezaDataObject {
		/// <summary>
		/// Base for data objects that carry a floor position and are built from a JSONObject.
		/// DratezaNavigationNode extends it.
		/// </summary>
		static Delegate? cb_getPosition;

		/// <summary>
		/// Returns the JNI handle of this class rather than the handle of DratezaDataObject,
		/// because the new modifier hides the inherited member.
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
		/// The handle-wrapping constructor. DratezaNavigationNode's matching constructor calls it,
		/// and it passes the reference up to DratezaDataObject unchanged.
		/// </summary>
		protected DratezaPositionedDataObject (nint javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaPositionedDataObject']/constructor[@name='DratezaPositionedDataObject' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/json/JSONObject;)V", "")]
		public unsafe DratezaPositionedDataObject (global::Org.Json.JSONObject? p0)
			: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A peer that already exists, for example one a subclass constructor or Java
			// activation created, makes this constructor return without creating a Java object.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null JSONObject is passed to Java as null; nothing on the managed side rejects
				// it.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// StartCreateInstance allocates the Java object for the runtime type, SetHandle
				// takes ownership of the local reference, and FinishCreateInstance then runs the
				// "(Lorg/json/JSONObject;)V" constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/json/JSONObject;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/json/JSONObject;)V", this, __args);
			} finally {
				// Keeps p0 reachable until Java has finished with its handle.
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable microsoft.design, CA1033 // Interface methods should be callable by child types
		/// <summary>
		/// The getter's Register attribute names this method, so the two names must stay in step.
		/// </summary>
		static Delegate GetGetPositionHandler ()
		{
			if (cb_getPosition == null)
				cb_getPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPosition);
			return cb_getPosition;
		}

		static IntPtr n_GetPosition (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaPositionedDataObject __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaPositionedDataObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Passes the managed, possibly overridden, Position back to Java as a new local
			// reference; a null Position becomes zero.
			return JNIEnv.ToLocalJniHandle (__this.Position);
		}

		public virtual unsafe global::Com.Drateza.Maps.FloorPosition? Position {
			[global::Android.Runtime.Register ("getPosition", "()Lcom/drateza/maps/FloorPosition;", "GetGetPositionHandler")]
			get {
				const string __id = "getPosition.()Lcom/drateza/maps/FloorPosition;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned FloorPosition and releases the local reference. If a
					// managed peer is already registered for that Java object, GetObject returns
					// it; a null handle gives null.
					return global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.FloorPosition> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning restore microsoft.design, CA1033 // Interface methods should be callable by child types
		/// <summary>
		/// Keyed by this class's own JNI name, so getPosition resolves here and not on the base
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/DratezaPositionedDataObject", typeof (DratezaPositionedDataObject));
	}
}
