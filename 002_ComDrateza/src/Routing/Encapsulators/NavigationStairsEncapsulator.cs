/*
 * Managed peer for a Java encapsulator subclass that is configured by a single boolean flag. The
 * public constructor creates the Java object, and the protected one wraps an existing one.
 * GetCostModifier makes a virtual JNI call for two navigation nodes, and a static callback lets
 * Java call a managed override of it.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Drateza.Routing.Encapsulators
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.routing.encapsulators']/class[@name='NavigationStairsEncapsulator']"
	[global::Android.Runtime.Register("com/drateza/routing/encapsulators/NavigationStairsEncapsulator", DoNotGenerateAcw=true)]
	public class NavigationStairsEncapsulator : global::Com.Drateza.Routing.Encapsulators.NavigationEncapsulator
	{

		/// <summary>
		/// Binds the Java class name to this type for the constructor and method calls made through
		/// InstanceMethods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/routing/encapsulators/NavigationStairsEncapsulator", typeof (NavigationStairsEncapsulator));

		/// <summary>
		/// Hides the inherited class_ref with this class's own Java class handle.
		/// </summary>
		internal static new IntPtr class_ref {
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
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance without creating a new one.
		/// </summary>
		protected NavigationStairsEncapsulator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_getCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_;
#pragma warning disable 0169
		/// <summary>
		/// Found by the runtime through the handler name given in the Register attribute on
		/// GetCostModifier; the delegate is created once and then reused.
		/// </summary>
		static Delegate GetGetCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_Handler ()
		{
			if (cb_getCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_ == null)
				cb_getCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_);
			return cb_getCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_;
		}

		static IntPtr n_GetCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// The Java this and both node arguments are borrowed, so no references are released
			// here.
			global::Com.Drateza.Routing.Encapsulators.NavigationStairsEncapsulator __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Routing.Encapsulators.NavigationStairsEncapsulator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Maps.DratezaNavigationNode p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaNavigationNode> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Maps.DratezaNavigationNode p1 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaNavigationNode> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Routing.NavigationCostModifier __ret = __this.GetCostModifier (p0, p1);
			// The managed result goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.routing.encapsulators']/class[@name='NavigationStairsEncapsulator']/constructor[@name='NavigationStairsEncapsulator' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register (".ctor", "(Z)V", "")]
		public unsafe NavigationStairsEncapsulator (bool p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this peer.
			if (Handle != IntPtr.Zero)
				return;

			// The bool is passed directly as a JNI boolean matching "(Z)V"; there are no reference
			// arguments, so no wrappers need to be kept alive.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Z)V", GetType (), __args);
			// The handle is bound before the Java constructor runs in FinishCreateInstance, so
			// callbacks made during construction find this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Z)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.routing.encapsulators']/class[@name='NavigationStairsEncapsulator']/method[@name='getCostModifier' and count(parameter)=2 and parameter[1][@type='com.drateza.maps.DratezaNavigationNode'] and parameter[2][@type='com.drateza.maps.DratezaNavigationNode']]"
		[global::Android.Runtime.Register ("getCostModifier", "(Lcom/drateza/maps/DratezaNavigationNode;Lcom/drateza/maps/DratezaNavigationNode;)Lcom/drateza/routing/NavigationCostModifier;", "GetGetCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_Handler")]
		public unsafe override global::Com.Drateza.Routing.NavigationCostModifier GetCostModifier (global::Com.Drateza.Maps.DratezaNavigationNode p0, global::Com.Drateza.Maps.DratezaNavigationNode p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null nodes are sent as Java null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
				// Virtual call, so an override in a Java subclass is the one that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCostModifier.(Lcom/drateza/maps/DratezaNavigationNode;Lcom/drateza/maps/DratezaNavigationNode;)Lcom/drateza/routing/NavigationCostModifier;", this, __args);
				// TransferLocalRef makes the new wrapper responsible for releasing the returned
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Routing.NavigationCostModifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

	}
}
