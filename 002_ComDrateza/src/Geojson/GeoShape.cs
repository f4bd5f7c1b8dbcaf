/*
 * Lets C# code use a Java shape class and subclass it: managed callers get its geometry queries
 * (bounding box, point and shape containment, distance to a point, and intersection with a segment
 * or another shape), and managed subclasses can answer those queries for Java. Outbound calls go
 * through _members, which finds each Java method by its name-and-signature string and passes
 * arguments as JNI handles. Inbound calls from Java arrive at the static n_ methods; each is
 * wrapped in a delegate that its cb_ field caches. The abstract members have no body here, so
 * GeoShapeInvoker implements them by calling the Java object directly.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Geojson {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoShape']"
	[global::Android.Runtime.Register ("com/drateza/geojson/GeoShape", DoNotGenerateAcw=true)]
	public abstract class GeoShape : global::Java.Lang.Object {
		/// <summary>
		/// Shared lookup table for the Java class's methods and constructors; every outbound call
		/// in GeoShape resolves its target through this one instance by the exact JNI signature
		/// string, so a signature typo fails at run time, not at build time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/geojson/GeoShape", typeof (GeoShape));

		/// <summary>
		/// Raw JNI handle of the Java class object, taken from the same peer type that _members
		/// resolved.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, this tells the runtime which Java class and managed
			// type mark the boundary between Java-defined and managed-defined behaviour for this
			// wrapper.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over the JNI
		/// reference (for example TransferLocalRef) or leaves it to the caller (DoNotTransfer).
		/// </summary>
		protected GeoShape (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoShape']/constructor[@name='GeoShape' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe GeoShape () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Signature of the Java no-argument constructor; the same string must be passed to
			// both the start and finish steps below.
			const string __id = "()V";

			// A handle can already be set when Java created the object first and is now attaching
			// this managed peer; creating a second Java object then would orphan the first, so the
			// constructor stops here.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passing the actual runtime type, not typeof(GeoShape), lets a managed subclass get a
			// Java instance of its own Java-side class, so Java calls reach its overrides.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The new reference is a local one; TransferLocalRef makes this wrapper own it, so it
			// must not be deleted elsewhere.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object created above; the two steps must happen in
			// this order, with SetHandle between them.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoShape']/method[@name='getBoundingBox' and count(parameter)=0]"
		[Register ("getBoundingBox", "()Lcom/drateza/geojson/GeoAABB;", "GetGetBoundingBoxHandler")]
		public virtual unsafe global::Com.Drateza.Geojson.GeoAABB BoundingBox {
			get {
				const string __id = "getBoundingBox.()Lcom/drateza/geojson/GeoAABB;";
				// A virtual invoke through Java.Interop calls the Java class's own getBoundingBox
				// when a managed override calls base, instead of looping back into that override.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The local reference returned by Java is owned and released by the wrapper; the
				// null-forgiving operator only silences the compiler, so a null from Java still
				// comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoAABB> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoShape']/method[@name='getLinesForIntersect' and count(parameter)=0]"
		[Register ("getLinesForIntersect", "()Ljava/util/List;", "GetGetLinesForIntersectHandler")]
		public abstract global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoLineString> LinesForIntersect { get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoShape']/method[@name='getLinesForIntersectCached' and count(parameter)=0]"
		[Register ("getLinesForIntersectCached", "()Ljava/util/List;", "GetGetLinesForIntersectCachedHandler")]
		protected virtual unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoLineString> LinesForIntersectCached {
			get {
				const string __id = "getLinesForIntersectCached.()Ljava/util/List;";
				// Despite its name, this member only calls the Java method; any caching lives on
				// the Java side.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java java.util.List is exposed as an IList over the same Java object, and
				// the list takes ownership of the returned local reference.
				return JavaList<global::Com.Drateza.Geojson.GeoLineString>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoShape']/method[@name='getPointsForIntersect' and count(parameter)=0]"
		[Register ("getPointsForIntersect", "()Ljava/util/List;", "GetGetPointsForIntersectHandler")]
		public abstract global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoLatLng> PointsForIntersect { get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoShape']/method[@name='getPointsForIntersectCached' and count(parameter)=0]"
		[Register ("getPointsForIntersectCached", "()Ljava/util/List;", "GetGetPointsForIntersectCachedHandler")]
		protected virtual unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoLatLng> PointsForIntersectCached {
			get {
				const string __id = "getPointsForIntersectCached.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JavaList<global::Com.Drateza.Geojson.GeoLatLng>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoShape']/method[@name='contains' and count(parameter)=1 and parameter[1][@type='com.drateza.geojson.GeoLatLng']]"
		[Register ("contains", "(Lcom/drateza/geojson/GeoLatLng;)Z", "GetContains_Lcom_drateza_geojson_GeoLatLng_Handler")]
		public abstract bool Contains (global::Com.Drateza.Geojson.GeoLatLng p0);

		/// <summary>
		/// Holds the delegate created on first request by GetGetBoundingBoxHandler; later requests
		/// reuse it instead of building a new one.
		/// </summary>
		static Delegate? cb_getBoundingBox;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of BoundingBox; the runtime calls it by that name, so
		/// the name and the attribute string must stay in step.
		/// </summary>
		static Delegate GetGetBoundingBoxHandler ()
		{
			if (cb_getBoundingBox == null)
				cb_getBoundingBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBoundingBox);
			return cb_getBoundingBox;
		}

		/// <summary>
		/// Entry point when Java calls getBoundingBox on an object with a managed peer; it finds
		/// the peer and runs the C# property, which may be a subclass override.
		/// </summary>
		static IntPtr n_GetBoundingBox (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the handle belongs to the Java caller for the duration of the
			// call; the wrapper must not free it.
			global::Com.Drateza.Geojson.GeoShape __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A new local reference is handed back to Java; a null result becomes a zero handle,
			// which Java sees as null.
			return JNIEnv.ToLocalJniHandle (__this.BoundingBox);
		}
#pragma warning restore 0169

		static Delegate? cb_getLinesForIntersect;
#pragma warning disable 0169
		static Delegate GetGetLinesForIntersectHandler ()
		{
			if (cb_getLinesForIntersect == null)
				cb_getLinesForIntersect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLinesForIntersect);
			return cb_getLinesForIntersect;
		}

		static IntPtr n_GetLinesForIntersect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Geojson.GeoShape __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed list is turned into a Java list reference for the caller; a null list
			// comes back as a zero handle.
			return JavaList<global::Com.Drateza.Geojson.GeoLineString>.ToLocalJniHandle (__this.LinesForIntersect);
		}
#pragma warning restore 0169

		static Delegate? cb_getLinesForIntersectCached;
#pragma warning disable 0169
		static Delegate GetGetLinesForIntersectCachedHandler ()
		{
			if (cb_getLinesForIntersectCached == null)
				cb_getLinesForIntersectCached = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLinesForIntersectCached);
			return cb_getLinesForIntersectCached;
		}

		static IntPtr n_GetLinesForIntersectCached (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Geojson.GeoShape __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same path as n_GetLinesForIntersect, but it reads the protected cached property, so
			// a managed override of it is what Java sees.
			return JavaList<global::Com.Drateza.Geojson.GeoLineString>.ToLocalJniHandle (__this.LinesForIntersectCached);
		}
#pragma warning restore 0169

		static Delegate? cb_getPointsForIntersect;
#pragma warning disable 0169
		static Delegate GetGetPointsForIntersectHandler ()
		{
			if (cb_getPointsForIntersect == null)
				cb_getPointsForIntersect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPointsForIntersect);
			return cb_getPointsForIntersect;
		}

		static IntPtr n_GetPointsForIntersect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Geojson.GeoShape __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JavaList<global::Com.Drateza.Geojson.GeoLatLng>.ToLocalJniHandle (__this.PointsForIntersect);
		}
#pragma warning restore 0169

		static Delegate? cb_getPointsForIntersectCached;
#pragma warning disable 0169
		static Delegate GetGetPointsForIntersectCachedHandler ()
		{
			if (cb_getPointsForIntersectCached == null)
				cb_getPointsForIntersectCached = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPointsForIntersectCached);
			return cb_getPointsForIntersectCached;
		}

		static IntPtr n_GetPointsForIntersectCached (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Geojson.GeoShape __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Mirrors n_GetLinesForIntersectCached for the point list.
			return JavaList<global::Com.Drateza.Geojson.GeoLatLng>.ToLocalJniHandle (__this.PointsForIntersectCached);
		}
#pragma warning restore 0169

		static Delegate? cb_contains_Lcom_drateza_geojson_GeoLatLng_;
#pragma warning disable 0169
		static Delegate GetContains_Lcom_drateza_geojson_GeoLatLng_Handler ()
		{
			if (cb_contains_Lcom_drateza_geojson_GeoLatLng_ == null)
				cb_contains_Lcom_drateza_geojson_GeoLatLng_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Contains_Lcom_drateza_geojson_GeoLatLng_);
			return cb_contains_Lcom_drateza_geojson_GeoLatLng_;
		}

		static bool n_Contains_Lcom_drateza_geojson_GeoLatLng_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Geojson.GeoShape __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java argument arrives as a zero handle and reaches Contains as null, so
			// overrides must handle a null point.
			global::Com.Drateza.Geojson.GeoLatLng? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoLatLng> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.Contains (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for containsShape, filled on first request by the handler below.
		/// </summary>
		static Delegate? cb_containsShape_Lcom_drateza_geojson_GeoShape_;
#pragma warning disable 0169
		static Delegate GetContainsShape_Lcom_drateza_geojson_GeoShape_Handler ()
		{
			if (cb_containsShape_Lcom_drateza_geojson_GeoShape_ == null)
				cb_containsShape_Lcom_drateza_geojson_GeoShape_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ContainsShape_Lcom_drateza_geojson_GeoShape_);
			return cb_containsShape_Lcom_drateza_geojson_GeoShape_;
		}

		static bool n_ContainsShape_Lcom_drateza_geojson_GeoShape_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Geojson.GeoShape __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both peers are looked up without taking ownership; p0 is null when Java passes null.
			global::Com.Drateza.Geojson.GeoShape? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoShape> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.ContainsShape (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoShape']/method[@name='containsShape' and count(parameter)=1 and parameter[1][@type='com.drateza.geojson.GeoShape']]"
		[Register ("containsShape", "(Lcom/drateza/geojson/GeoShape;)Z", "GetContainsShape_Lcom_drateza_geojson_GeoShape_Handler")]
		public virtual unsafe bool ContainsShape (global::Com.Drateza.Geojson.GeoShape? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null shape is sent to Java as a zero handle, that is, Java null; how Java
				// treats it is up to the Java method.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("containsShape.(Lcom/drateza/geojson/GeoShape;)Z", this, __args);
			} finally {
				// Keeps p0 reachable until Java has returned, so the garbage collector cannot
				// finalize it and free its handle in the middle of the call.
				GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_distanceToPoint_Lcom_drateza_geojson_GeoLatLng_;
#pragma warning disable 0169
		static Delegate GetDistanceToPoint_Lcom_drateza_geojson_GeoLatLng_Handler ()
		{
			if (cb_distanceToPoint_Lcom_drateza_geojson_GeoLatLng_ == null)
				cb_distanceToPoint_Lcom_drateza_geojson_GeoLatLng_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_D) n_DistanceToPoint_Lcom_drateza_geojson_GeoLatLng_);
			return cb_distanceToPoint_Lcom_drateza_geojson_GeoLatLng_;
		}

		static double n_DistanceToPoint_Lcom_drateza_geojson_GeoLatLng_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Geojson.GeoShape __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Geojson.GeoLatLng? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoLatLng> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The double is passed back unchanged; no unit conversion happens at this boundary.
			double __ret = __this.DistanceToPoint (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoShape']/method[@name='distanceToPoint' and count(parameter)=1 and parameter[1][@type='com.drateza.geojson.GeoLatLng']]"
		[Register ("distanceToPoint", "(Lcom/drateza/geojson/GeoLatLng;)D", "GetDistanceToPoint_Lcom_drateza_geojson_GeoLatLng_Handler")]
		public virtual unsafe double DistanceToPoint (global::Com.Drateza.Geojson.GeoLatLng? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The distance comes straight from the Java method, and any Java exception it
				// raises surfaces here as a managed exception.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod ("distanceToPoint.(Lcom/drateza/geojson/GeoLatLng;)D", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_intersects_Lcom_drateza_geojson_GeoLatLng_Lcom_drateza_geojson_GeoLatLng_;
#pragma warning disable 0169
		static Delegate GetIntersects_Lcom_drateza_geojson_GeoLatLng_Lcom_drateza_geojson_GeoLatLng_Handler ()
		{
			if (cb_intersects_Lcom_drateza_geojson_GeoLatLng_Lcom_drateza_geojson_GeoLatLng_ == null)
				cb_intersects_Lcom_drateza_geojson_GeoLatLng_Lcom_drateza_geojson_GeoLatLng_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_Intersects_Lcom_drateza_geojson_GeoLatLng_Lcom_drateza_geojson_GeoLatLng_);
			return cb_intersects_Lcom_drateza_geojson_GeoLatLng_Lcom_drateza_geojson_GeoLatLng_;
		}

		static bool n_Intersects_Lcom_drateza_geojson_GeoLatLng_Lcom_drateza_geojson_GeoLatLng_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Drateza.Geojson.GeoShape __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Geojson.GeoLatLng? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoLatLng> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Geojson.GeoLatLng? p1 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoLatLng> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Both segment end points may be null if Java passed nulls; they go to Intersects as
			// given.
			return __this.Intersects (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoShape']/method[@name='intersects' and count(parameter)=2 and parameter[1][@type='com.drateza.geojson.GeoLatLng'] and parameter[2][@type='com.drateza.geojson.GeoLatLng']]"
		[Register ("intersects", "(Lcom/drateza/geojson/GeoLatLng;Lcom/drateza/geojson/GeoLatLng;)Z", "GetIntersects_Lcom_drateza_geojson_GeoLatLng_Lcom_drateza_geojson_GeoLatLng_Handler")]
		public virtual unsafe bool Intersects (global::Com.Drateza.Geojson.GeoLatLng? p0, global::Com.Drateza.Geojson.GeoLatLng? p1)
		{
			try {
				// Two slots on the stack, one per end point, in the order of the Java signature:
				// p0 first, then p1.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("intersects.(Lcom/drateza/geojson/GeoLatLng;Lcom/drateza/geojson/GeoLatLng;)Z", this, __args);
			} finally {
				GC.KeepAlive (p0);
				// Both end points must stay alive until the Java call returns, for the same reason
				// as p0.
				GC.KeepAlive (p1);
			}
		}

		static Delegate? cb_intersects_Lcom_drateza_geojson_GeoShape_;
#pragma warning disable 0169
		static Delegate GetIntersects_Lcom_drateza_geojson_GeoShape_Handler ()
		{
			if (cb_intersects_Lcom_drateza_geojson_GeoShape_ == null)
				cb_intersects_Lcom_drateza_geojson_GeoShape_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Intersects_Lcom_drateza_geojson_GeoShape_);
			return cb_intersects_Lcom_drateza_geojson_GeoShape_;
		}

		static bool n_Intersects_Lcom_drateza_geojson_GeoShape_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Geojson.GeoShape __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Geojson.GeoShape? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoShape> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Selects the one-argument overload by the shape type of p0, matching the Java
			// overload registered with the single-shape signature.
			return __this.Intersects (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoShape']/method[@name='intersects' and count(parameter)=1 and parameter[1][@type='com.drateza.geojson.GeoShape']]"
		[Register ("intersects", "(Lcom/drateza/geojson/GeoShape;)Z", "GetIntersects_Lcom_drateza_geojson_GeoShape_Handler")]
		public virtual unsafe bool Intersects (global::Com.Drateza.Geojson.GeoShape? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The overload is chosen by the full signature string; only the parameter type
				// tells it apart from the segment version.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("intersects.(Lcom/drateza/geojson/GeoShape;)Z", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoShape']"
	[global::Android.Runtime.Register ("com/drateza/geojson/GeoShape", DoNotGenerateAcw=true)]
	internal class GeoShapeInvoker : GeoShape {

		/// <summary>
		/// Used when a Java object of this abstract type must be wrapped and no managed subclass
		/// exists; handle ownership follows transfer as in the base constructor.
		/// </summary>
		public GeoShapeInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Its own peer table, keyed to the invoker's type, for the same Java class; the abstract
		/// calls below resolve through it, not through the base table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/geojson/GeoShape", typeof (GeoShapeInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Reports the invoker type, so the runtime treats every member as implemented by Java.
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoShape']/method[@name='getLinesForIntersect' and count(parameter)=0]"
		[Register ("getLinesForIntersect", "()Ljava/util/List;", "GetGetLinesForIntersectHandler")]
		public override unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoLineString> LinesForIntersect {
			get {
				const string __id = "getLinesForIntersect.()Ljava/util/List;";
				// An abstract invoke always dispatches virtually on the Java object, because there
				// is no Java base body to call directly.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JavaList<global::Com.Drateza.Geojson.GeoLineString>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoShape']/method[@name='getPointsForIntersect' and count(parameter)=0]"
		[Register ("getPointsForIntersect", "()Ljava/util/List;", "GetGetPointsForIntersectHandler")]
		public override unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoLatLng> PointsForIntersect {
			get {
				const string __id = "getPointsForIntersect.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// The returned java.util.List is wrapped with ownership of its local reference, as
				// in the base class's cached variant.
				return JavaList<global::Com.Drateza.Geojson.GeoLatLng>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoShape']/method[@name='contains' and count(parameter)=1 and parameter[1][@type='com.drateza.geojson.GeoLatLng']]"
		[Register ("contains", "(Lcom/drateza/geojson/GeoLatLng;)Z", "GetContains_Lcom_drateza_geojson_GeoLatLng_Handler")]
		public override unsafe bool Contains (global::Com.Drateza.Geojson.GeoLatLng? p0)
		{
			const string __id = "contains.(Lcom/drateza/geojson/GeoLatLng;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Returns whatever the Java subclass's contains implementation decides; p0 may be
				// a zero handle.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps p0 alive across the call so its handle stays valid while Java uses it.
				GC.KeepAlive (p0);
			}
		}

	}

}
