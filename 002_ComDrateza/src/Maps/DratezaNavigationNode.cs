/*
 * Wraps the Java class com.drateza.maps.DratezaNavigationNode, a DratezaPositionedDataObject built
 * from a JSONObject and a DratezaMap. Managed code reads the node's Map and its Neighbors list,
 * and calls LinkNodes with a string-keyed dictionary of nodes. Each call turns its arguments into
 * JNI handles, invokes the Java method through the shared _members table, and wraps the result
 * back into managed objects. Each member's Register attribute names a handler that caches a
 * callback delegate on first use. Java reaches a managed override through that callback, which
 * converts the values in the opposite direction.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Maps {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaNavigationNode']"
	[global::Android.Runtime.Register ("com/drateza/maps/DratezaNavigationNode", DoNotGenerateAcw=true)]
	public partial class DratezaNavigationNode : global::Com.Drateza.Maps.DratezaPositionedDataObject {
		/// <summary>
		/// Callback caches for getMap, getNeighbors and linkNodes; each stays null until its
		/// handler first runs.
		/// </summary>
		static Delegate? cb_getMap;

		static Delegate? cb_getNeighbors;

		static Delegate? cb_linkNodes_Ljava_util_HashMap_;

		/// <summary>
		/// Hides the inherited class_ref so code in this class gets the handle of
		/// com/drateza/maps/DratezaNavigationNode, not the handle of its base class.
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
		/// Used by the runtime to wrap a Java DratezaNavigationNode that already exists; it creates
		/// no new Java object.
		/// </summary>
		protected DratezaNavigationNode (nint javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaNavigationNode']/constructor[@name='DratezaNavigationNode' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='com.drateza.maps.DratezaMap']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/json/JSONObject;Lcom/drateza/maps/DratezaMap;)V", "")]
		public unsafe DratezaNavigationNode (global::Org.Json.JSONObject? p0, global::Com.Drateza.Maps.DratezaMap? p1)
			: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Skips construction when a Java peer is already attached, as happens during
			// activation from Java.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null p0 or p1 becomes IntPtr.Zero, which the Java constructor receives as
				// null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Passing GetType() means a managed subclass gets an instance of its own Java
				// class. The handle is set before FinishCreateInstance runs the constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/json/JSONObject;Lcom/drateza/maps/DratezaMap;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/json/JSONObject;Lcom/drateza/maps/DratezaMap;)V", this, __args);
			} finally {
				// Keeps both argument peers alive until the JNI call has returned, so their
				// handles stay valid while Java uses them.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable microsoft.design, CA1033 // Interface methods should be callable by child types
		static Delegate GetGetMapHandler ()
		{
			if (cb_getMap == null)
				cb_getMap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMap);
			return cb_getMap;
		}

		/// <summary>
		/// Returns a new local reference to the managed Map's Java object, or zero when Map is
		/// null; the Java caller receives that reference.
		/// </summary>
		static IntPtr n_GetMap (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaNavigationNode __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaNavigationNode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Map);
		}

		public virtual unsafe global::Com.Drateza.Maps.DratezaMap? Map {
			[global::Android.Runtime.Register ("getMap", "()Lcom/drateza/maps/DratezaMap;", "GetGetMapHandler")]
			get {
				const string __id = "getMap.()Lcom/drateza/maps/DratezaMap;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets the wrapper release the local reference. If a managed
					// peer already exists for that Java object, that peer is returned; a null
					// result from Java gives null.
					return global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetNeighborsHandler ()
		{
			if (cb_getNeighbors == null)
				cb_getNeighbors = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNeighbors);
			return cb_getNeighbors;
		}

		static IntPtr n_GetNeighbors (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaNavigationNode __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaNavigationNode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed Neighbors list, which may come from an override, into a Java list
			// reference for the caller.
			return JavaList<global::Com.Drateza.Maps.DratezaNavigationNode>.ToLocalJniHandle (__this.Neighbors);
		}

		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Maps.DratezaNavigationNode>? Neighbors {
			[global::Android.Runtime.Register ("getNeighbors", "()Ljava/util/List;", "GetGetNeighborsHandler")]
			get {
				const string __id = "getNeighbors.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the java.util.List from getNeighbors as an IList of nodes; a null
					// handle gives null.
					return JavaList<global::Com.Drateza.Maps.DratezaNavigationNode>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetLinkNodes_Ljava_util_HashMap_Handler ()
		{
			if (cb_linkNodes_Ljava_util_HashMap_ == null)
				cb_linkNodes_Ljava_util_HashMap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LinkNodes_Ljava_util_HashMap_);
			return cb_linkNodes_Ljava_util_HashMap_;
		}

		static void n_LinkNodes_Ljava_util_HashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Maps.DratezaNavigationNode __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaNavigationNode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer is used because the map reference belongs to the Java caller, so the
			// wrapper must not release it.
			global::System.Collections.Generic.IDictionary<string, global::Com.Drateza.Maps.DratezaNavigationNode> p0 = JavaDictionary<string, global::Com.Drateza.Maps.DratezaNavigationNode>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.LinkNodes (p0);
		}

		[global::Android.Runtime.Register ("linkNodes", "(Ljava/util/HashMap;)V", "GetLinkNodes_Ljava_util_HashMap_Handler")]
		public virtual unsafe void LinkNodes (global::System.Collections.Generic.IDictionary<string, global::Com.Drateza.Maps.DratezaNavigationNode>? p0)
		{
			// The managed dictionary is turned into a Java map local reference before the call,
			// because the Java method takes a HashMap.
			IntPtr native_p0 = JavaDictionary<string, global::Com.Drateza.Maps.DratezaNavigationNode>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("linkNodes.(Ljava/util/HashMap;)V", this, __args);
			} finally {
				// Releases that local reference even if the Java call throws; without this,
				// repeated calls would use up the local reference table. KeepAlive holds p0 until
				// this point.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

#pragma warning restore microsoft.design, CA1033 // Interface methods should be callable by child types
		/// <summary>
		/// Member table for com/drateza/maps/DratezaNavigationNode. It is separate from the base
		/// class's table, so the keys above resolve on this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/DratezaNavigationNode", typeof (DratezaNavigationNode));
	}
}
