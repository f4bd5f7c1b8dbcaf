/*
 * Wraps a Java object of class BeaconsDataProvider so C# can create one from a map object, two
 * ints and two strings, read its beacon sub-provider, and pass data to its handler. Java can also
 * reach managed overrides of those members. The constructor creates the Java instance and binds
 * its handle to this peer. Every later call goes through the shared static _members table, using
 * the Java method's JNI signature. Each overridable member has a lazily cached delegate, named in
 * its Register attribute, and a static n_ callback that turns raw JNI handles back into managed
 * objects before calling the virtual member.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Maps.Dataproviders {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.maps.dataproviders']/class[@name='BeaconsDataProvider']"
	[global::Android.Runtime.Register ("com/drateza/maps/dataproviders/BeaconsDataProvider", DoNotGenerateAcw=true)]
	public class BeaconsDataProvider : global::Com.Drateza.Maps.Dataproviders.MapDataProvider {

		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// Used when the runtime wraps a Java reference that already exists; transfer says whether
		/// this peer takes over that reference or only borrows it.
		/// </summary>
		protected BeaconsDataProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.maps.dataproviders']/class[@name='BeaconsDataProvider']/constructor[@name='BeaconsDataProvider' and count(parameter)=5 and parameter[1][@type='com.drateza.maps.DratezaMap'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String']]"
		[Register (".ctor", "(Lcom/drateza/maps/DratezaMap;IILjava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe BeaconsDataProvider (global::Com.Drateza.Maps.DratezaMap p0, int p1, int p2, string p3, string p4) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when this managed object is being attached to a Java instance
			// that exists, so the constructor returns without creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become JNI local references that live only until the finally block
			// deletes them, whether construction finishes or throws.
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				// Passing the runtime type lets a managed subclass get its own Java counterpart.
				// SetHandle binds the new reference to this peer between the start and finish
				// calls, so the peer is registered when the Java constructor runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/drateza/maps/DratezaMap;IILjava/lang/String;Ljava/lang/String;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/drateza/maps/DratezaMap;IILjava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p4);
			// Keeps p0 reachable until the JNI call is done, so its Java reference is not released
			// mid-call.
			global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_getBeacons;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Beacons, so the runtime can fetch it when a managed
		/// subclass overrides getBeacons; the delegate is built once and then reused.
		/// </summary>
		static Delegate GetGetBeaconsHandler ()
		{
			if (cb_getBeacons == null)
				cb_getBeacons = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBeacons);
			return cb_getBeacons;
		}

		static IntPtr n_GetBeacons (IntPtr jnienv, IntPtr native__this)
		{
			// The Java this is borrowed, not owned, hence DoNotTransfer; Beacons may run a managed
			// override, and its result leaves as a new local reference.
			global::Com.Drateza.Maps.Dataproviders.BeaconsDataProvider __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.Dataproviders.BeaconsDataProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle ( __this.Beacons);
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Drateza.Maps.Dataproviders.FeatureObjectSubProvider Beacons {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps.dataproviders']/class[@name='BeaconsDataProvider']/method[@name='getBeacons' and count(parameter)=0]"
			[Register ("getBeacons", "()Lcom/drateza/maps/dataproviders/FeatureObjectSubProvider;", "GetGetBeaconsHandler")]
			get {
				const string __id = "getBeacons.()Lcom/drateza/maps/dataproviders/FeatureObjectSubProvider;";
			
				// Virtual call to getBeacons with no arguments; TransferLocalRef hands the
				// returned local reference to the wrapper, and a Java null gives null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.Dataproviders.FeatureObjectSubProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_handleData_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetHandleData_Ljava_lang_Object_Handler ()
		{
			if (cb_handleData_Ljava_lang_Object_ == null)
				cb_handleData_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_HandleData_Ljava_lang_Object_);
			return cb_handleData_Ljava_lang_Object_;
		}

		static void n_HandleData_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Maps.Dataproviders.BeaconsDataProvider __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.Dataproviders.BeaconsDataProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.HandleData (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps.dataproviders']/class[@name='BeaconsDataProvider']/method[@name='handleData' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("handleData", "(Ljava/lang/Object;)V", "GetHandleData_Ljava_lang_Object_Handler")]
		protected override unsafe void HandleData (global::Java.Lang.Object p0)
		{
			// Forwards p0 to the Java handleData method by virtual dispatch; a null p0 is sent as
			// a Java null, and nothing is returned.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("handleData.(Ljava/lang/Object;)V", this, __args);
			} finally {
			global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Per-class JNI table keyed by the Java class name; every constructor, property and method
		/// above looks up its IDs here, so the name must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/dataproviders/BeaconsDataProvider", typeof (BeaconsDataProvider));
	}
}
