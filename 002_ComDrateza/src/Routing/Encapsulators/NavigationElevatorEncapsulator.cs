/*
 * Binds another concrete Java subclass of the encapsulator for use from C#, built the same way as
 * the other concrete encapsulator binding. Its constructor creates and attaches the Java object.
 * GetCostModifier marshals two node references into a virtual Java call and wraps what comes back.
 * Java calls to getCostModifier on a managed subclass that overrides it come back through the
 * registered handler and n_GetCostModifier. The only state shared between these members is the
 * static _members table and the cached callback delegate.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Drateza.Routing.Encapsulators {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.routing.encapsulators']/class[@name='NavigationElevatorEncapsulator']"
	[global::Android.Runtime.Register("com/drateza/routing/encapsulators/NavigationElevatorEncapsulator", DoNotGenerateAcw=true)]
	public class NavigationElevatorEncapsulator : global::Com.Drateza.Routing.Encapsulators.NavigationEncapsulator {
		/// <summary>
		/// Caches JNI class and member IDs for this Java class. The constructor and method call
		/// below look them up here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/routing/encapsulators/NavigationElevatorEncapsulator", typeof (NavigationElevatorEncapsulator));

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
		/// Together with ThresholdType, this lets the runtime tell a plain instance from a managed
		/// subclass. In the subclass case it calls Java non-virtually, so an override that calls
		/// base reaches Java instead of itself.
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

		/// <summary>
		/// The runtime uses this to wrap an existing Java object. The transfer argument decides
		/// whether this peer takes over the passed reference.
		/// </summary>
		protected NavigationElevatorEncapsulator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.routing.encapsulators']/class[@name='NavigationElevatorEncapsulator']/constructor[@name='NavigationElevatorEncapsulator' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(Z)V", "")]
		public unsafe NavigationElevatorEncapsulator (bool p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is non-zero only when this managed peer is being activated for an object
			// Java already built, so no new Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Allocation and the constructor call are split so that SetHandle can attach the new
			// reference, now owned by this peer, before Java constructor code might call back into
			// managed code.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Z)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Z)V", this, __args);
		}

		static Delegate? cb_getCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the wrapped delegate for n_GetCostModifier, creating it on the first call only.
		/// </summary>
		static Delegate GetGetCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_Handler ()
		{
			if (cb_getCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_ == null)
				cb_getCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_);
			return cb_getCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_;
		}

		/// <summary>
		/// Runs when Java calls getCostModifier on an instance backed by a managed override. It
		/// looks up the peers for this and both nodes, calls the managed method, and returns the
		/// result as a new local reference, or zero for null.
		/// </summary>
		static IntPtr n_GetCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Drateza.Routing.Encapsulators.NavigationElevatorEncapsulator __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Routing.Encapsulators.NavigationElevatorEncapsulator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Maps.DratezaNavigationNode p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaNavigationNode> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Maps.DratezaNavigationNode p1 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaNavigationNode> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Routing.NavigationCostModifier __ret = __this.GetCostModifier (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.routing.encapsulators']/class[@name='NavigationElevatorEncapsulator']/method[@name='getCostModifier' and count(parameter)=2 and parameter[1][@type='com.drateza.maps.DratezaNavigationNode'] and parameter[2][@type='com.drateza.maps.DratezaNavigationNode']]"
		[global::Android.Runtime.Register ("getCostModifier", "(Lcom/drateza/maps/DratezaNavigationNode;Lcom/drateza/maps/DratezaNavigationNode;)Lcom/drateza/routing/NavigationCostModifier;", "GetGetCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_Handler")]
		public override unsafe global::Com.Drateza.Routing.NavigationCostModifier GetCostModifier (global::Com.Drateza.Maps.DratezaNavigationNode? p0, global::Com.Drateza.Maps.DratezaNavigationNode? p1)
		{
			const string __id = "getCostModifier.(Lcom/drateza/maps/DratezaNavigationNode;Lcom/drateza/maps/DratezaNavigationNode;)Lcom/drateza/routing/NavigationCostModifier;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null node becomes a Java null reference.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Routing.NavigationCostModifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// KeepAlive stops the GC from finalizing p0 and p1, which would release their
				// handles, while Java still uses them.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

	}
}
