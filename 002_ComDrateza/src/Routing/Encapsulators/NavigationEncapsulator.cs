/*
 * Defines the abstract managed view of the Java encapsulator base class, which the two concrete
 * encapsulator bindings extend. It offers a virtual IsAccessibilityMode, read from Java's
 * isAccessibilityMode, and an abstract GetCostModifier that takes two nodes. Each of these is
 * paired with a callback handler so that Java calls reach managed overrides. Because the class is
 * abstract, a Java object of an unbound subclass is wrapped as NavigationEncapsulatorInvoker,
 * which forwards GetCostModifier to Java. The base class and the invoker each keep their own
 * _members table, and both name the same Java class.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Drateza.Routing.Encapsulators {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.routing.encapsulators']/class[@name='NavigationEncapsulator']"
	[global::Android.Runtime.Register("com/drateza/routing/encapsulators/NavigationEncapsulator", DoNotGenerateAcw=true)]
	public abstract class NavigationEncapsulator : global::Java.Lang.Object {
		/// <summary>
		/// JNI cache for the base Java class. The concrete subclasses keep their own caches, so
		/// calls made through this one resolve against the base class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/routing/encapsulators/NavigationEncapsulator", typeof (NavigationEncapsulator));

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
		/// The runtime compares an instance's type with ThresholdType to choose between virtual and
		/// non-virtual Java calls. Only an exact match calls virtually, so base calls from managed
		/// overrides reach Java.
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
		/// Lets subclasses and the invoker wrap an existing Java reference. The concrete bindings
		/// pass IntPtr.Zero and DoNotTransfer, then set the handle themselves.
		/// </summary>
		protected NavigationEncapsulator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.routing.encapsulators']/class[@name='NavigationEncapsulator']/constructor[@name='NavigationEncapsulator' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(Z)V", "")]
		public unsafe NavigationEncapsulator (bool p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when Java constructed the object and is activating the
			// managed side. Returning here keeps one Java object per peer.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The class is abstract, so GetType() is always a subclass and the runtime creates the
			// Java class mapped to it. p0 goes to Java's boolean constructor unchanged.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Z)V", GetType (), __args);
			// This must run before FinishCreateInstance, so that the Java constructor finds this
			// peer if it calls an overridden method.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Z)V", this, __args);
		}

		static Delegate? cb_isAccessibilityMode;
#pragma warning disable 0169
		/// <summary>
		/// Built lazily on the first registration request, then returned from the cache.
		/// </summary>
		static Delegate GetIsAccessibilityModeHandler ()
		{
			if (cb_isAccessibilityMode == null)
				cb_isAccessibilityMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAccessibilityMode);
			return cb_isAccessibilityMode;
		}

		/// <summary>
		/// Java-to-managed bridge for isAccessibilityMode. The managed property decides the value,
		/// so Java sees whatever an override returns.
		/// </summary>
		static bool n_IsAccessibilityMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Routing.Encapsulators.NavigationEncapsulator __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Routing.Encapsulators.NavigationEncapsulator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsAccessibilityMode;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual so that a subclass can replace the Java value. The base getter makes a JNI call
		/// with no arguments on each read.
		/// </summary>
		public virtual unsafe bool IsAccessibilityMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.routing.encapsulators']/class[@name='NavigationEncapsulator']/method[@name='isAccessibilityMode' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isAccessibilityMode", "()Z", "GetIsAccessibilityModeHandler")]
			get {
				const string __id = "isAccessibilityMode.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate? cb_getCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_;
#pragma warning disable 0169
		static Delegate GetGetCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_Handler ()
		{
			if (cb_getCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_ == null)
				cb_getCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_);
			return cb_getCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_;
		}

		/// <summary>
		/// Handles Java calls to getCostModifier. It wraps this and both nodes without taking their
		/// references, calls whichever GetCostModifier the managed type defines, and returns the
		/// result as a new local reference.
		/// </summary>
		static IntPtr n_GetCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Drateza.Routing.Encapsulators.NavigationEncapsulator __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Routing.Encapsulators.NavigationEncapsulator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Maps.DratezaNavigationNode p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaNavigationNode> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Maps.DratezaNavigationNode p1 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaNavigationNode> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Routing.NavigationCostModifier __ret = __this.GetCostModifier (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.routing.encapsulators']/class[@name='NavigationEncapsulator']/method[@name='getCostModifier' and count(parameter)=2 and parameter[1][@type='com.drateza.maps.DratezaNavigationNode'] and parameter[2][@type='com.drateza.maps.DratezaNavigationNode']]"
		[global::Android.Runtime.Register ("getCostModifier", "(Lcom/drateza/maps/DratezaNavigationNode;Lcom/drateza/maps/DratezaNavigationNode;)Lcom/drateza/routing/NavigationCostModifier;", "GetGetCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_Handler")]
		public abstract global::Com.Drateza.Routing.NavigationCostModifier GetCostModifier (global::Com.Drateza.Maps.DratezaNavigationNode? p0, global::Com.Drateza.Maps.DratezaNavigationNode? p1);

	}

	/// <summary>
	/// Invoker registered under the same Java name as the base class. The runtime uses it to wrap
	/// Java instances typed as the abstract class when no more specific managed type fits.
	/// </summary>
	[global::Android.Runtime.Register ("com/drateza/routing/encapsulators/NavigationEncapsulator", DoNotGenerateAcw=true)]
	internal class NavigationEncapsulatorInvoker : NavigationEncapsulator {
		/// <summary>
		/// Separate member table keyed on the invoker type. This makes ThresholdType below equal
		/// the invoker, so its calls dispatch virtually.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/routing/encapsulators/NavigationEncapsulator", typeof (NavigationEncapsulatorInvoker));

		/// <summary>
		/// Public, with the handle-and-ownership signature, because the runtime constructs it
		/// directly when wrapping a Java object.
		/// </summary>
		public NavigationEncapsulatorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.routing.encapsulators']/class[@name='NavigationEncapsulator']/method[@name='getCostModifier' and count(parameter)=2 and parameter[1][@type='com.drateza.maps.DratezaNavigationNode'] and parameter[2][@type='com.drateza.maps.DratezaNavigationNode']]"
		[global::Android.Runtime.Register ("getCostModifier", "(Lcom/drateza/maps/DratezaNavigationNode;Lcom/drateza/maps/DratezaNavigationNode;)Lcom/drateza/routing/NavigationCostModifier;", "GetGetCostModifier_Lcom_drateza_maps_DratezaNavigationNode_Lcom_drateza_maps_DratezaNavigationNode_Handler")]
		public override unsafe global::Com.Drateza.Routing.NavigationCostModifier GetCostModifier (global::Com.Drateza.Maps.DratezaNavigationNode? p0, global::Com.Drateza.Maps.DratezaNavigationNode? p1)
		{
			const string __id = "getCostModifier.(Lcom/drateza/maps/DratezaNavigationNode;Lcom/drateza/maps/DratezaNavigationNode;)Lcom/drateza/routing/NavigationCostModifier;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Abstract invocation always dispatches virtually in Java, so it reaches the
				// actual subclass's getCostModifier.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// Takes ownership of the returned local reference and releases it once the result
				// is wrapped.
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Routing.NavigationCostModifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps both node peers alive until after the Java call.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

	}
}
