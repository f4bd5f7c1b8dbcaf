/*
 * Wraps the Java routing edge class. The constructor hands a node, another edge and three doubles
 * to Java, and five virtual getters read Cost, Distance, Heuristic, Node and Previous back from
 * the Java object on every access. Nothing is cached on the managed side, so each property read is
 * a JNI call. Each getter has a registered handler and an n_ bridge, so that for a managed
 * subclass overriding the property, Java's getter calls run the override. The object-valued
 * getters may return null.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Drateza.Routing {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.routing']/class[@name='NavigationEdge']"
	[global::Android.Runtime.Register("com/drateza/routing/NavigationEdge", DoNotGenerateAcw=true)]
	public class NavigationEdge : global::Java.Lang.Object {
		/// <summary>
		/// Member ID cache for this Java class, shared by the constructor and all five getters.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/routing/NavigationEdge", typeof (NavigationEdge));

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
		/// Together with ThresholdType, this makes getters on a managed subclass call this Java
		/// class non-virtually. An override can then read the Java value through base without
		/// recursing.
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
		/// Used when the runtime wraps a Java edge it already has.
		/// </summary>
		protected NavigationEdge (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.routing']/class[@name='NavigationEdge']/constructor[@name='NavigationEdge' and count(parameter)=5 and parameter[1][@type='com.drateza.maps.DratezaNavigationNode'] and parameter[2][@type='com.drateza.routing.NavigationEdge'] and parameter[3][@type='double'] and parameter[4][@type='double'] and parameter[5][@type='double']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/drateza/maps/DratezaNavigationNode;Lcom/drateza/routing/NavigationEdge;DDD)V", "")]
		public unsafe NavigationEdge (global::Com.Drateza.Maps.DratezaNavigationNode? p0, global::Com.Drateza.Routing.NavigationEdge? p1, double p2, double p3, double p4)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set if Java built the edge and is activating this peer, in
			// which case none of the arguments are sent.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				// A null node or previous edge goes to Java as a null reference. The doubles
				// follow in argument order with no checks here, so NaN or infinity pass straight
				// through.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				// The signature string must list the parameters in the same order as __args.
				// Passing GetType() lets a managed subclass get its mapped Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/drateza/maps/DratezaNavigationNode;Lcom/drateza/routing/NavigationEdge;DDD)V", GetType (), __args);
				// Attached before the Java constructor runs, so callbacks from that constructor
				// can find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/drateza/maps/DratezaNavigationNode;Lcom/drateza/routing/NavigationEdge;DDD)V", this, __args);
			} finally {
				// Keeps p0 and p1 alive through construction, so their handles stay valid while
				// Java reads them.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		static Delegate? cb_getCost;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached bridge delegate, creating it the first time the runtime asks.
		/// </summary>
		static Delegate GetGetCostHandler ()
		{
			if (cb_getCost == null)
				cb_getCost = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetCost);
			return cb_getCost;
		}

		/// <summary>
		/// Called from Java for a managed subclass's getCost. It reads the managed Cost, so Java
		/// gets the override's value.
		/// </summary>
		static double n_GetCost (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Routing.NavigationEdge __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Routing.NavigationEdge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Cost;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read makes a fresh JNI call, so store the value in a local when using it several
		/// times in a loop.
		/// </summary>
		public virtual unsafe double Cost {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.routing']/class[@name='NavigationEdge']/method[@name='getCost' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCost", "()D", "GetGetCostHandler")]
			get {
				const string __id = "getCost.()D";
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
		}

		static Delegate? cb_getDistance;
#pragma warning disable 0169
		static Delegate GetGetDistanceHandler ()
		{
			if (cb_getDistance == null)
				cb_getDistance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetDistance);
			return cb_getDistance;
		}

		static double n_GetDistance (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Routing.NavigationEdge __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Routing.NavigationEdge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Distance;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read from Java's getDistance as a double on each access, with no conversion or caching
		/// here.
		/// </summary>
		public virtual unsafe double Distance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.routing']/class[@name='NavigationEdge']/method[@name='getDistance' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getDistance", "()D", "GetGetDistanceHandler")]
			get {
				const string __id = "getDistance.()D";
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
		}

		static Delegate? cb_getHeuristic;
#pragma warning disable 0169
		static Delegate GetGetHeuristicHandler ()
		{
			if (cb_getHeuristic == null)
				cb_getHeuristic = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetHeuristic);
			return cb_getHeuristic;
		}

		static double n_GetHeuristic (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Routing.NavigationEdge __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Routing.NavigationEdge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Heuristic;
		}
#pragma warning restore 0169

		/// <summary>
		/// Like Cost and Distance, this is a plain double from Java. This wrapper does not relate
		/// the three values to each other.
		/// </summary>
		public virtual unsafe double Heuristic {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.routing']/class[@name='NavigationEdge']/method[@name='getHeuristic' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getHeuristic", "()D", "GetGetHeuristicHandler")]
			get {
				const string __id = "getHeuristic.()D";
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
		}

		static Delegate? cb_getNode;
#pragma warning disable 0169
		static Delegate GetGetNodeHandler ()
		{
			if (cb_getNode == null)
				cb_getNode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNode);
			return cb_getNode;
		}

		/// <summary>
		/// ToLocalJniHandle gives Java a new local reference to the managed Node, or zero when Node
		/// is null.
		/// </summary>
		static IntPtr n_GetNode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Routing.NavigationEdge __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Routing.NavigationEdge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Node);
		}
#pragma warning restore 0169

		/// <summary>
		/// Nullable because Java may return null, in which case GetObject returns null instead of a
		/// wrapper.
		/// </summary>
		public virtual unsafe global::Com.Drateza.Maps.DratezaNavigationNode? Node {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.routing']/class[@name='NavigationEdge']/method[@name='getNode' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getNode", "()Lcom/drateza/maps/DratezaNavigationNode;", "GetGetNodeHandler")]
			get {
				const string __id = "getNode.()Lcom/drateza/maps/DratezaNavigationNode;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Returns the existing peer when one is registered for that Java object, and
				// otherwise a new wrapper. The local reference is released either way.
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaNavigationNode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getPrevious;
#pragma warning disable 0169
		static Delegate GetGetPreviousHandler ()
		{
			if (cb_getPrevious == null)
				cb_getPrevious = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPrevious);
			return cb_getPrevious;
		}

		/// <summary>
		/// Bridge for Java calls to getPrevious on an overriding subclass. A null managed result
		/// reaches Java as null.
		/// </summary>
		static IntPtr n_GetPrevious (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Routing.NavigationEdge __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Routing.NavigationEdge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Previous);
		}
#pragma warning restore 0169

		/// <summary>
		/// The returned edge is itself a NavigationEdge, so Previous can be followed from edge to
		/// edge. Each step is another JNI call, and the result may be null.
		/// </summary>
		public virtual unsafe global::Com.Drateza.Routing.NavigationEdge? Previous {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.routing']/class[@name='NavigationEdge']/method[@name='getPrevious' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPrevious", "()Lcom/drateza/routing/NavigationEdge;", "GetGetPreviousHandler")]
			get {
				const string __id = "getPrevious.()Lcom/drateza/routing/NavigationEdge;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// With TransferLocalRef, the wrapper takes over the local reference returned by
				// getPrevious.
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Routing.NavigationEdge> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
