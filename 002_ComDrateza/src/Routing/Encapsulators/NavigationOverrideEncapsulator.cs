/*
 * Managed peer for a Java encapsulator subclass that builds on another encapsulator with three
 * boxed double values. The public constructor creates the Java object, and the protected one wraps
 * a Java object that already exists. GetCostModifier dispatches virtually into Java for a pair of
 * navigation nodes. A static callback, found through the Register attribute, lets Java reach a
 * managed override of that method.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Drateza.Routing.Encapsulators
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.routing.encapsulators']/class[@name='NavigationOverrideEncapsulator']"
	[global::Android.Runtime.Register("com/drateza/routing/encapsulators/NavigationOverrideEncapsulator", DoNotGenerateAcw=true)]
	public class NavigationOverrideEncapsulator : global::Com.Drateza.Routing.Encapsulators.NavigationEncapsulator
	{

		/// <summary>
		/// Binds the Java class name to this type; InstanceMethods on it performs the constructor
		/// and virtual calls below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/routing/encapsulators/NavigationOverrideEncapsulator", typeof (NavigationOverrideEncapsulator));

		/// <summary>
		/// Declared with new to hide the base class member of the same name, so code in this type
		/// gets this Java class rather than the base one.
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
		/// Used when an existing Java instance is wrapped; it creates no new Java object.
		/// </summary>
		protected NavigationOverrideEncapsulator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_getCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_;
#pragma warning disable 0169
		/// <summary>
		/// Its name matches the third argument of the Register attribute on GetCostModifier, which
		/// is how the runtime links Java's method to this handler.
		/// </summary>
		static Delegate GetGetCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_Handler ()
		{
			if (cb_getCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_ == null)
				cb_getCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_);
			return cb_getCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_;
		}

		/// <summary>
		/// Wraps the Java this and both nodes as borrowed references, calls the possibly overridden
		/// GetCostModifier, and returns the result as a new local reference.
		/// </summary>
		static IntPtr n_GetCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Drateza.Routing.Encapsulators.NavigationOverrideEncapsulator __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Routing.Encapsulators.NavigationOverrideEncapsulator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Maps.DratezaNavigationNode p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaNavigationNode> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Maps.DratezaNavigationNode p1 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaNavigationNode> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Routing.NavigationCostModifier __ret = __this.GetCostModifier (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.routing.encapsulators']/class[@name='NavigationOverrideEncapsulator']/constructor[@name='NavigationOverrideEncapsulator' and count(parameter)=4 and parameter[1][@type='com.drateza.routing.encapsulators.NavigationEncapsulator'] and parameter[2][@type='java.lang.Double'] and parameter[3][@type='java.lang.Double'] and parameter[4][@type='java.lang.Double']]"
		[Register (".ctor", "(Lcom/drateza/routing/encapsulators/NavigationEncapsulator;Ljava/lang/Double;Ljava/lang/Double;Ljava/lang/Double;)V", "")]
		public unsafe NavigationOverrideEncapsulator (global::Com.Drateza.Routing.Encapsulators.NavigationEncapsulator p0, global::Java.Lang.Double p1, global::Java.Lang.Double p2, global::Java.Lang.Double p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base was given a zero handle, so a non-zero Handle here means a Java object is
			// already bound, and creating another is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Each null argument is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				// Passing GetType() gives the runtime type rather than this class, so a managed
				// subclass is created as its own Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/drateza/routing/encapsulators/NavigationEncapsulator;Ljava/lang/Double;Ljava/lang/Double;Ljava/lang/Double;)V", GetType (), __args);
				// The handle is set before FinishCreateInstance runs the Java constructor, so a
				// callback made by that constructor already finds this managed peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/drateza/routing/encapsulators/NavigationEncapsulator;Ljava/lang/Double;Ljava/lang/Double;Ljava/lang/Double;)V", this, __args);
			} finally {
				// Keeps the argument wrappers alive until the JNI call has finished with their
				// handles.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.routing.encapsulators']/class[@name='NavigationOverrideEncapsulator']/method[@name='getCostModifier' and count(parameter)=2 and parameter[1][@type='com.drateza.maps.DratezaNavigationNode'] and parameter[2][@type='com.drateza.maps.DratezaNavigationNode']]"
		[global::Android.Runtime.Register ("getCostModifier", "(Lcom/drateza/maps/DratezaNavigationNode;Lcom/drateza/maps/DratezaNavigationNode;)Lcom/drateza/routing/NavigationCostModifier;", "GetGetCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_Handler")]
		public unsafe override global::Com.Drateza.Routing.NavigationCostModifier GetCostModifier (global::Com.Drateza.Maps.DratezaNavigationNode p0, global::Com.Drateza.Maps.DratezaNavigationNode p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
				// Virtual dispatch, so a Java subclass override of getCostModifier runs; the
				// string is the method name and JNI signature joined by a dot.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCostModifier.(Lcom/drateza/maps/DratezaNavigationNode;Lcom/drateza/maps/DratezaNavigationNode;)Lcom/drateza/routing/NavigationCostModifier;", this, __args);
				// The returned local reference is handed to the wrapper, which takes over its
				// release.
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Routing.NavigationCostModifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

	}
}
