/*
 * Exposes a concrete Java encapsulator subclass to C#, so instances can be created here and
 * getCostModifier called or overridden. The public constructor builds the Java object and binds it
 * to this peer. GetCostModifier sends its two node arguments over JNI and wraps the Java result.
 * When Java itself calls getCostModifier on an instance whose managed type overrides it, the
 * registered handler sends the call through n_GetCostModifier into that override. Every JNI lookup
 * here goes through the static _members table.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Drateza.Routing.Encapsulators {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.routing.encapsulators']/class[@name='NavigationDefaultEncapsulator']"
	[global::Android.Runtime.Register("com/drateza/routing/encapsulators/NavigationDefaultEncapsulator", DoNotGenerateAcw=true)]
	public class NavigationDefaultEncapsulator : global::Com.Drateza.Routing.Encapsulators.NavigationEncapsulator {
		/// <summary>
		/// JNI member cache for this class. Its Java name must match the Register attribute, or
		/// constructor and method lookups resolve against another class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/routing/encapsulators/NavigationDefaultEncapsulator", typeof (NavigationDefaultEncapsulator));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Works with ThresholdType to mark where these bindings belong. For an instance of a
		/// managed subclass, the runtime calls this Java class non-virtually, so a base call from
		/// an override does not come back into the override.
		/// </summary>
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

		protected NavigationDefaultEncapsulator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.routing.encapsulators']/class[@name='NavigationDefaultEncapsulator']/constructor[@name='NavigationDefaultEncapsulator' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(Z)V", "")]
		public unsafe NavigationDefaultEncapsulator (bool p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when Java created the object and is now activating this
			// peer. Building a second Java object in that case would leave one of them unbound.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Passing GetType() lets a managed subclass create its own Java counterpart. The
			// handle is set before FinishCreateInstance runs the Java constructor, so callbacks
			// from that constructor can already find this peer.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Z)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Z)V", this, __args);
		}

		static Delegate? cb_getCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime asks for this when it registers native methods for an overriding subclass.
		/// The delegate is built once and then reused.
		/// </summary>
		static Delegate GetGetCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_Handler ()
		{
			if (cb_getCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_ == null)
				cb_getCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_);
			return cb_getCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_;
		}

		/// <summary>
		/// Turns the raw references into managed peers without taking ownership of them. It then
		/// runs the managed GetCostModifier and returns a new local reference, which Java then
		/// owns.
		/// </summary>
		static IntPtr n_GetCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Drateza.Routing.Encapsulators.NavigationDefaultEncapsulator __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Routing.Encapsulators.NavigationDefaultEncapsulator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Maps.DratezaNavigationNode p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaNavigationNode> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Maps.DratezaNavigationNode p1 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaNavigationNode> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Routing.NavigationCostModifier __ret = __this.GetCostModifier (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.routing.encapsulators']/class[@name='NavigationDefaultEncapsulator']/method[@name='getCostModifier' and count(parameter)=2 and parameter[1][@type='com.drateza.maps.DratezaNavigationNode'] and parameter[2][@type='com.drateza.maps.DratezaNavigationNode']]"
		[global::Android.Runtime.Register ("getCostModifier", "(Lcom/drateza/maps/DratezaNavigationNode;Lcom/drateza/maps/DratezaNavigationNode;)Lcom/drateza/routing/NavigationCostModifier;", "GetGetCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_Handler")]
		public override unsafe global::Com.Drateza.Routing.NavigationCostModifier GetCostModifier (global::Com.Drateza.Maps.DratezaNavigationNode? p0, global::Com.Drateza.Maps.DratezaNavigationNode? p1)
		{
			const string __id = "getCostModifier.(Lcom/drateza/maps/DratezaNavigationNode;Lcom/drateza/maps/DratezaNavigationNode;)Lcom/drateza/routing/NavigationCostModifier;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef makes the wrapper take over the local reference from the call
				// and release it.
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Routing.NavigationCostModifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps the argument peers, and so their handles, alive until the Java call has
				// returned.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

	}
}
