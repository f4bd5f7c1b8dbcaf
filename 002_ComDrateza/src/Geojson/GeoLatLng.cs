/*
 * Binds the Java point type com/drateza/geojson/GeoLatLng, a GeoShape subclass that is also
 * Java-serializable, to .NET. Its two double coordinates are read from and written to the Java
 * object's fields on every access, and every method call is forwarded through JNI on the shared
 * _members table. Each overridable member comes with three parts: a cached callback delegate, a
 * handler factory named in its Register attribute, and an n_ static method. Java calls the n_
 * method when a managed subclass overrides the member; it resolves the managed peer, calls the
 * public member and converts the result back to a JNI handle. The static FromJson builds a point
 * from any Java object.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.IO;
using Org.Json;

namespace Com.Drateza.Geojson {

	[global::Android.Runtime.Register ("com/drateza/geojson/GeoLatLng", DoNotGenerateAcw=true)]
	public partial class GeoLatLng : global::Com.Drateza.Geojson.GeoShape, global::Java.IO.ISerializable {

		/// <summary>
		/// Reads and writes the Java field lat, whose JNI type is D (double), on each access;
		/// nothing is cached on the managed side, so a set is at once visible to Java code that
		/// holds the same object.
		/// </summary>
		[global::Android.Runtime.Register ("lat")]
		public double Lat {
			get {
				return _members.InstanceFields.GetDoubleValue ("lat.D", this);
			}
			set {
				_members.InstanceFields.SetValue ("lat.D", this, value);
			}
		}

		/// <summary>
		/// Same direct field access as Lat, for the Java field lng.
		/// </summary>
		[global::Android.Runtime.Register ("lng")]
		public double Lng {
			get {
				return _members.InstanceFields.GetDoubleValue ("lng.D", this);
			}
			set {
				_members.InstanceFields.SetValue ("lng.D", this, value);
			}
		}

		/// <summary>
		/// JNI class handle for com/drateza/geojson/GeoLatLng. It hides the base class_ref, so
		/// code in this type resolves against this class.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType return this type's Java class and managed type from
		/// _members, so the base binding logic resolves against GeoLatLng rather than GeoShape.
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
		/// Wraps an existing Java reference; transfer decides whether this peer takes it over.
		/// </summary>
		protected GeoLatLng (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Keys such as "lat.D" and "contains.(Lcom/drateza/geojson/GeoLatLng;)Z" are resolved
		/// against com/drateza/geojson/GeoLatLng through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/geojson/GeoLatLng", typeof (GeoLatLng));

		[global::Android.Runtime.Register (".ctor", "(DD)V", "")]
		public unsafe GeoLatLng (double p0, double p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An already-set handle means the peer is being bound to an existing Java object, so
			// no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// The two doubles go to the Java (DD)V constructor in argument order, and the same
			// array serves both the allocation step and the constructor call.
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __r = _members.InstanceMethods.StartCreateInstance ("(DD)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(DD)V", this, __args);
		}

		/// <summary>
		/// Stays null until Java first asks for the handler, and is then reused for every callback.
		/// </summary>
		static Delegate cb_getLinesForIntersect;

		static Delegate GetGetLinesForIntersectHandler ()
		{
			// Built once on first request; JNINativeWrapper.CreateDelegate wraps
			// n_GetLinesForIntersect with the runtime's exception handling before Java can call
			// it.
			if (cb_getLinesForIntersect == null)
				cb_getLinesForIntersect = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetLinesForIntersect));
			return cb_getLinesForIntersect;
		}

		static IntPtr n_GetLinesForIntersect (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the Java caller still owns native__this, so looking up the peer must
			// neither take over nor release that reference.
			var __this = global::Java.Lang.Object.GetObject<GeoLatLng> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the managed property, a subclass override if one exists, and converts the
			// resulting list into a new Java list local reference for the caller.
			return global::Android.Runtime.JavaList<GeoLineString>.ToLocalJniHandle (__this.LinesForIntersect);
		}

		public unsafe override global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoLineString> LinesForIntersect {
			[global::Android.Runtime.Register ("getLinesForIntersect", "()Ljava/util/List;", "GetGetLinesForIntersectHandler")]
			get {
				const string __id = "getLinesForIntersect.()Ljava/util/List;";
				try {
					// The getter takes no parameters, so null is passed for the argument array; a
					// managed subclass that overrides this property and calls base reaches the
					// Java body rather than looping back here.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned java.util.List as an IList of GeoLineString and takes
					// ownership of the local reference.
					return global::Android.Runtime.JavaList<GeoLineString>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getPointsForIntersect;

		static Delegate GetGetPointsForIntersectHandler ()
		{
			// Lazily created and cached, in the same way as the lines handler.
			if (cb_getPointsForIntersect == null)
				cb_getPointsForIntersect = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPointsForIntersect));
			return cb_getPointsForIntersect;
		}

		static IntPtr n_GetPointsForIntersect (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<GeoLatLng> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same path as n_GetLinesForIntersect, but returns a list of points.
			return global::Android.Runtime.JavaList<GeoLatLng>.ToLocalJniHandle (__this.PointsForIntersect);
		}

		public unsafe override global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoLatLng> PointsForIntersect {
			[global::Android.Runtime.Register ("getPointsForIntersect", "()Ljava/util/List;", "GetGetPointsForIntersectHandler")]
			get {
				const string __id = "getPointsForIntersect.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned java.util.List as an IList of GeoLatLng.
					return global::Android.Runtime.JavaList<GeoLatLng>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_contains_Lcom_drateza_geojson_GeoLatLng_;

		static Delegate GetContains_Lcom_drateza_geojson_GeoLatLng_Handler ()
		{
			if (cb_contains_Lcom_drateza_geojson_GeoLatLng_ == null)
				cb_contains_Lcom_drateza_geojson_GeoLatLng_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_Contains_Lcom_drateza_geojson_GeoLatLng_));
			return cb_contains_Lcom_drateza_geojson_GeoLatLng_;
		}

		static bool n_Contains_Lcom_drateza_geojson_GeoLatLng_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<GeoLatLng> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is also looked up with DoNotTransfer, and a null native_p0 becomes a
			// null p0.
			var p0 = global::Java.Lang.Object.GetObject<GeoLatLng> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.Contains (p0);
		}

		[global::Android.Runtime.Register ("contains", "(Lcom/drateza/geojson/GeoLatLng;)Z", "GetContains_Lcom_drateza_geojson_GeoLatLng_Handler")]
		public unsafe override bool Contains (global::Com.Drateza.Geojson.GeoLatLng p0)
		{
			const string __id = "contains.(Lcom/drateza/geojson/GeoLatLng;)Z";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null p0 is sent as a Java null reference.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				// The boolean comes straight back from the Java contains method.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// Keeps p0's Java handle valid until the call has returned.
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_copy;

		static Delegate GetCopyHandler ()
		{
			if (cb_copy == null)
				cb_copy = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Copy));
			return cb_copy;
		}

		static IntPtr n_Copy (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<GeoLatLng> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a local reference to the copy's Java object for the Java caller; the managed
			// wrapper keeps its own reference.
			return JNIEnv.ToLocalJniHandle (__this.Copy ());
		}

		[global::Android.Runtime.Register ("copy", "()Lcom/drateza/geojson/GeoLatLng;", "GetCopyHandler")]
		public virtual unsafe global::Com.Drateza.Geojson.GeoLatLng Copy ()
		{
			const string __id = "copy.()Lcom/drateza/geojson/GeoLatLng;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the Java object returned by copy as a GeoLatLng peer that owns the
				// returned reference.
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoLatLng> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_distanceBetween_Lcom_drateza_geojson_GeoLatLng_;

		static Delegate GetDistanceBetween_Lcom_drateza_geojson_GeoLatLng_Handler ()
		{
			if (cb_distanceBetween_Lcom_drateza_geojson_GeoLatLng_ == null)
				cb_distanceBetween_Lcom_drateza_geojson_GeoLatLng_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_D (n_DistanceBetween_Lcom_drateza_geojson_GeoLatLng_));
			return cb_distanceBetween_Lcom_drateza_geojson_GeoLatLng_;
		}

		static double n_DistanceBetween_Lcom_drateza_geojson_GeoLatLng_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<GeoLatLng> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<GeoLatLng> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards the other point to the managed DistanceBetween, so a subclass override is
			// honoured when Java calls it.
			return __this.DistanceBetween (p0);
		}

		[global::Android.Runtime.Register ("distanceBetween", "(Lcom/drateza/geojson/GeoLatLng;)D", "GetDistanceBetween_Lcom_drateza_geojson_GeoLatLng_Handler")]
		public virtual unsafe double DistanceBetween (global::Com.Drateza.Geojson.GeoLatLng p0)
		{
			const string __id = "distanceBetween.(Lcom/drateza/geojson/GeoLatLng;)D";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				// The double result is returned unchanged from the Java call.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// As a static method it has no callback delegate and cannot be overridden from .NET; p0
		/// may be any Java object, and only its Handle is passed.
		/// </summary>
		[global::Android.Runtime.Register ("fromJson", "(Ljava/lang/Object;)Lcom/drateza/geojson/GeoLatLng;", "")]
		public static unsafe global::Com.Drateza.Geojson.GeoLatLng FromJson (global::Java.Lang.Object p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Ljava/lang/Object;)Lcom/drateza/geojson/GeoLatLng;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoLatLng> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_isEqualToLatLng_Lcom_drateza_geojson_GeoLatLng_;

		static Delegate GetIsEqualToLatLng_Lcom_drateza_geojson_GeoLatLng_Handler ()
		{
			if (cb_isEqualToLatLng_Lcom_drateza_geojson_GeoLatLng_ == null)
				cb_isEqualToLatLng_Lcom_drateza_geojson_GeoLatLng_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_IsEqualToLatLng_Lcom_drateza_geojson_GeoLatLng_));
			return cb_isEqualToLatLng_Lcom_drateza_geojson_GeoLatLng_;
		}

		static bool n_IsEqualToLatLng_Lcom_drateza_geojson_GeoLatLng_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<GeoLatLng> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<GeoLatLng> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Routes a Java isEqualToLatLng call to the managed method, so an override can change
			// how two points are compared.
			return __this.IsEqualToLatLng (p0);
		}

		[global::Android.Runtime.Register ("isEqualToLatLng", "(Lcom/drateza/geojson/GeoLatLng;)Z", "GetIsEqualToLatLng_Lcom_drateza_geojson_GeoLatLng_Handler")]
		public virtual unsafe bool IsEqualToLatLng (global::Com.Drateza.Geojson.GeoLatLng p0)
		{
			const string __id = "isEqualToLatLng.(Lcom/drateza/geojson/GeoLatLng;)Z";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				// The comparison happens entirely in Java; this wrapper adds no tolerance and no
				// null check.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_toJSONArray;

		static Delegate GetToJSONArrayHandler ()
		{
			if (cb_toJSONArray == null)
				cb_toJSONArray = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_ToJSONArray));
			return cb_toJSONArray;
		}

		static IntPtr n_ToJSONArray (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<GeoLatLng> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed JSONArray into a local reference for the Java caller; a null
			// result goes back as a Java null.
			return JNIEnv.ToLocalJniHandle (__this.ToJSONArray ());
		}

		[global::Android.Runtime.Register ("toJSONArray", "()Lorg/json/JSONArray;", "GetToJSONArrayHandler")]
		public virtual unsafe global::Org.Json.JSONArray ToJSONArray ()
		{
			const string __id = "toJSONArray.()Lorg/json/JSONArray;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The caller gets a JSONArray peer that owns the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
