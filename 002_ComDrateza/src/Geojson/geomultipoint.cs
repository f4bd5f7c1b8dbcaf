/*
 * Exposes the Java class com/drateza/geojson/GeoMultiPoint to managed code as a GeoShape subclass
 * constructed from a list of GeoLatLng points. Managed calls invoke Java methods through the
 * static _members table, passing arguments in JNI slots. Returned Java lists are wrapped as
 * managed ILists that take over the local references. For getPoints, getPointsForIntersect,
 * getLinesForIntersect and contains, a lazily cached cb_ delegate lets Java call an n_ method.
 * That method finds the managed peer and runs its member, so managed overrides are reached from
 * Java.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Geojson {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoMultiPoint']"
	[global::Android.Runtime.Register ("com/drateza/geojson/GeoMultiPoint", DoNotGenerateAcw=true)]
	public partial class GeoMultiPoint : global::Com.Drateza.Geojson.GeoShape {
		/// <summary>
		/// JNI class handle for com/drateza/geojson/GeoMultiPoint, hiding the base class_ref for
		/// this type.
		/// </summary>
		internal new static IntPtr class_ref {
			// Read from _members on every access, so it follows the JNI class registered for
			// GeoMultiPoint.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives inherited code this class's member table, so Java lookups go to GeoMultiPoint and
		/// not GeoShape.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA1416:Validate platform compatibility", Justification = "<Pending>")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class handle from _members; it pairs with ThresholdType below.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA1416:Validate platform compatibility", Justification = "<Pending>")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed half of the threshold pair, typeof(GeoMultiPoint), taken from _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA1416:Validate platform compatibility", Justification = "<Pending>")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the base class takes ownership of
		/// javaReference.
		/// </summary>
		protected GeoMultiPoint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoMultiPoint']/constructor[@name='GeoMultiPoint' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.drateza.geojson.GeoLatLng&gt;']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/util/List;)V", "")]
		public unsafe GeoMultiPoint (global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoLatLng>? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached to this peer, so the body
			// returns rather than creating another.
			if (Handle != IntPtr.Zero)
				return;

			// Turns the managed point list into a Java list and holds a local JNI reference to it.
			// The finally block frees that reference.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLatLng>.ToLocalJniHandle (p0);
			try {
				// One argument slot for the single java.util.List parameter in
				// (Ljava/util/List;)V.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Three ordered steps. StartCreateInstance allocates the Java object for
				// GetType(), which may be a managed subclass. SetHandle binds it to this peer,
				// owning the local reference. FinishCreateInstance runs the Java constructor with
				// the list. Binding first means the peer exists should the constructor call back
				// into managed code.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;)V", this, __args);
			} finally {
				// Frees the temporary Java list whether or not construction succeeded.
				JNIEnv.DeleteLocalRef (native_p0);
				// Holds p0 reachable until the Java calls finish.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback for getLinesForIntersect; it stays null until the handler is first asked
		/// for.
		/// </summary>
		static Delegate? cb_getLinesForIntersect;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on LinesForIntersect; the runtime calls it when Java
		/// must reach a managed override.
		/// </summary>
		static Delegate GetGetLinesForIntersectHandler ()
		{
			// Built once on first call, then reused.
			if (cb_getLinesForIntersect == null)
				cb_getLinesForIntersect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLinesForIntersect);
			return cb_getLinesForIntersect;
		}

		/// <summary>
		/// Java-side entry for getLinesForIntersect: it resolves the peer without owning
		/// native__this and returns LinesForIntersect as a new local reference.
		/// </summary>
		static IntPtr n_GetLinesForIntersect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Geojson.GeoMultiPoint __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoMultiPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLineString>.ToLocalJniHandle (__this.LinesForIntersect);
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides the GeoShape member by calling Java getLinesForIntersect. The wrapper takes
		/// over the returned local reference. The ! only satisfies the non-nullable declared type.
		/// </summary>
		public override unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoLineString> LinesForIntersect {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoMultiPoint']/method[@name='getLinesForIntersect' and count(parameter)=0]"
			[Register ("getLinesForIntersect", "()Ljava/util/List;", "GetGetLinesForIntersectHandler")]
			get {
				// Lookup key in _members: the Java method name, a dot, then the JNI signature.
				const string __id = "getLinesForIntersect.()Ljava/util/List;";
				// A virtual invocation, so a Java subclass override runs; null means no arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLineString>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Cached callback for getPoints, filled lazily.
		/// </summary>
		static Delegate? cb_getPoints;
#pragma warning disable 0169
		static Delegate GetGetPointsHandler ()
		{
			if (cb_getPoints == null)
				cb_getPoints = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPoints);
			return cb_getPoints;
		}

		/// <summary>
		/// Java-side entry for getPoints: it reads the managed Points and hands the list back to
		/// Java as a fresh local reference.
		/// </summary>
		static IntPtr n_GetPoints (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Geojson.GeoMultiPoint __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoMultiPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLatLng>.ToLocalJniHandle (__this.Points);
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual rather than override, so getPoints is introduced by this class. It calls Java
		/// getPoints and wraps the GeoLatLng list, owning its local reference.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoLatLng>? Points {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoMultiPoint']/method[@name='getPoints' and count(parameter)=0]"
			[Register ("getPoints", "()Ljava/util/List;", "GetGetPointsHandler")]
			get {
				const string __id = "getPoints.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLatLng>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback for getPointsForIntersect.
		/// </summary>
		static Delegate? cb_getPointsForIntersect;
#pragma warning disable 0169
		static Delegate GetGetPointsForIntersectHandler ()
		{
			if (cb_getPointsForIntersect == null)
				cb_getPointsForIntersect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPointsForIntersect);
			return cb_getPointsForIntersect;
		}

		/// <summary>
		/// Java-side entry for getPointsForIntersect, mapping the receiver to its managed peer and
		/// returning its list as a local reference.
		/// </summary>
		static IntPtr n_GetPointsForIntersect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Geojson.GeoMultiPoint __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoMultiPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLatLng>.ToLocalJniHandle (__this.PointsForIntersect);
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides the GeoShape member with a call to Java getPointsForIntersect; marshaling is
		/// the same as Points.
		/// </summary>
		public override unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoLatLng>? PointsForIntersect {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoMultiPoint']/method[@name='getPointsForIntersect' and count(parameter)=0]"
			[Register ("getPointsForIntersect", "()Ljava/util/List;", "GetGetPointsForIntersectHandler")]
			get {
				const string __id = "getPointsForIntersect.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLatLng>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback for contains, in the shape that takes one object and returns a boolean
		/// (_JniMarshal_PPL_Z).
		/// </summary>
		static Delegate? cb_contains_Lcom_drateza_geojson_GeoLatLng_;
#pragma warning disable 0169
		static Delegate GetContains_Lcom_drateza_geojson_GeoLatLng_Handler ()
		{
			if (cb_contains_Lcom_drateza_geojson_GeoLatLng_ == null)
				cb_contains_Lcom_drateza_geojson_GeoLatLng_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Contains_Lcom_drateza_geojson_GeoLatLng_);
			return cb_contains_Lcom_drateza_geojson_GeoLatLng_;
		}

		/// <summary>
		/// Java-side entry for contains: it looks up managed peers for the receiver and the point
		/// without taking ownership, then returns Contains.
		/// </summary>
		static bool n_Contains_Lcom_drateza_geojson_GeoLatLng_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Geojson.GeoMultiPoint __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoMultiPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// May be null when Java passes a null point; it is forwarded unchanged.
			global::Com.Drateza.Geojson.GeoLatLng? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoLatLng> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Contains (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoMultiPoint']/method[@name='contains' and count(parameter)=1 and parameter[1][@type='com.drateza.geojson.GeoLatLng']]"
		[Register ("contains", "(Lcom/drateza/geojson/GeoLatLng;)Z", "GetContains_Lcom_drateza_geojson_GeoLatLng_Handler")]
		public override unsafe bool Contains (global::Com.Drateza.Geojson.GeoLatLng? p0)
		{
			// Sends the point to Java contains and returns its boolean result.
			const string __id = "contains.(Lcom/drateza/geojson/GeoLatLng;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null goes to Java as a null reference; otherwise the point's handle is read
				// through its Java.Lang.Object base.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// A virtual call, so a Java subclass override of contains is what runs.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps p0 and its handle alive until Java returns.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Associates this wrapper with its JNI class name and managed type; every Java call in
		/// this class resolves through it. Being static readonly, it is set before any static
		/// member of this class is first used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/geojson/GeoMultiPoint", typeof (GeoMultiPoint));
	}
}
