/*
 * Binds the Java ring type com/drateza/geojson/GeoLinearRing, a GeoShape subclass built from a
 * list of points, to .NET. The constructor converts the managed point list into a temporary Java
 * list, passes it to the Java constructor and frees that temporary reference afterwards. Points,
 * the two intersect lists and Contains are forwarded through JNI on the shared _members table.
 * Each is paired with a lazily cached callback that Java uses when a managed subclass overrides
 * the member.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Collections.Generic;

namespace Com.Drateza.Geojson {

    [global::Android.Runtime.Register ("com/drateza/geojson/GeoLinearRing", DoNotGenerateAcw=true)]
    public partial class GeoLinearRing : global::Com.Drateza.Geojson.GeoShape {


		/// <summary>
		/// JNI class handle for com/drateza/geojson/GeoLinearRing. It hides the base class_ref so
		/// lookups use this class.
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
		/// ThresholdClass and ThresholdType return this type's Java class and managed type, so the
		/// base binding logic resolves against GeoLinearRing rather than GeoShape.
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
		/// Wraps an existing Java reference; transfer decides ownership.
		/// </summary>
		protected GeoLinearRing (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Binding table keyed by "name.signature"; the constructor and property keys below must
		/// match com/drateza/geojson/GeoLinearRing exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/geojson/GeoLinearRing", typeof (GeoLinearRing));




		[global::Android.Runtime.Register (".ctor", "(Ljava/util/List;)V", "")]
		public unsafe GeoLinearRing (global::System.Collections.Generic.IList<GeoLatLng> p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An already-bound peer returns here, before any Java list is built.
			if (Handle != IntPtr.Zero)
				return;

			// Converts the managed list into a Java list local reference, because the Java
			// constructor takes a java.util.List.
			IntPtr native_p0 = global::Android.Runtime.JavaList<GeoLatLng>.ToLocalJniHandle (p0);
			try {

				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Allocation, handle binding and constructor call must run in this order, so the
				// peer is bound before a managed subclass's Java constructor runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;)V", this, __args);
			} finally {
				// Frees the temporary list reference whether or not construction threw, so
				// repeated construction does not pile up local references.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				// Keeps the managed list alive until the Java constructor has finished with its
				// converted form.
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_getLinesForIntersect;

		static Delegate GetGetLinesForIntersectHandler ()
		{
			// Created once and reused for each Java callback.
			if (cb_getLinesForIntersect == null)
				cb_getLinesForIntersect = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetLinesForIntersect));
			return cb_getLinesForIntersect;
		}

		static IntPtr n_GetLinesForIntersect (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of native__this with the Java caller.
			var __this = global::Java.Lang.Object.GetObject<GeoLinearRing> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed property's list into a new Java list local reference.
			return global::Android.Runtime.JavaList<GeoLineString>.ToLocalJniHandle (__this.LinesForIntersect);
		}

		public unsafe override global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoLineString> LinesForIntersect {
			[global::Android.Runtime.Register ("getLinesForIntersect", "()Ljava/util/List;", "GetGetLinesForIntersectHandler")]
			get {
				const string __id = "getLinesForIntersect.()Ljava/util/List;";
				try {
					// No arguments are passed; the call reaches the Java getLinesForIntersect of
					// this object.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned java.util.List as an IList of GeoLineString that owns the
					// local reference.
					return global::Android.Runtime.JavaList<GeoLineString>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Points is declared virtual here rather than overridden from GeoShape, so it has its own
		/// callback delegate.
		/// </summary>
		static Delegate cb_getPoints;

		static Delegate GetGetPointsHandler ()
		{
			if (cb_getPoints == null)
				cb_getPoints = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPoints));
			return cb_getPoints;
		}

		static IntPtr n_GetPoints (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<GeoLinearRing> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the managed Points, a subclass override if one exists, and hands Java a new
			// list reference.
			return global::Android.Runtime.JavaList<GeoLatLng>.ToLocalJniHandle (__this.Points);
		}

		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoLatLng> Points {
			[global::Android.Runtime.Register ("getPoints", "()Ljava/util/List;", "GetGetPointsHandler")]
			get {
				const string __id = "getPoints.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Each call crosses JNI and wraps the returned java.util.List again; nothing
					// is cached on the managed side.
					return global::Android.Runtime.JavaList<GeoLatLng>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getPointsForIntersect;

		static Delegate GetGetPointsForIntersectHandler ()
		{
			if (cb_getPointsForIntersect == null)
				cb_getPointsForIntersect = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPointsForIntersect));
			return cb_getPointsForIntersect;
		}

		static IntPtr n_GetPointsForIntersect (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<GeoLinearRing> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same conversion as n_GetPoints, applied to the intersect point list.
			return global::Android.Runtime.JavaList<GeoLatLng>.ToLocalJniHandle (__this.PointsForIntersect);
		}

		public unsafe override global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoLatLng> PointsForIntersect {
			[global::Android.Runtime.Register ("getPointsForIntersect", "()Ljava/util/List;", "GetGetPointsForIntersectHandler")]
			get {
				const string __id = "getPointsForIntersect.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned java.util.List as an IList of GeoLatLng that owns the
					// local reference.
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
			var __this = global::Java.Lang.Object.GetObject<GeoLinearRing> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null native_p0 becomes a null p0 before it reaches the managed Contains.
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
				// The boolean comes straight back from the Java contains method of this ring.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// Keeps p0's Java handle valid until the JNI call returns.
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
