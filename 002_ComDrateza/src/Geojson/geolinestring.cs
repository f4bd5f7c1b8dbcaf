/*
 * Exposes the Java class com/drateza/geojson/GeoLineString to managed code as a GeoShape subclass,
 * built from a list of GeoLatLng points. Calls from managed code pack their arguments into JNI
 * values and invoke the Java method through the static _members table. Java lists that come back
 * are wrapped as managed IList objects that take over the returned local reference. The static cb_
 * delegates and n_ methods carry calls the other way: when Java calls getPoints,
 * getPointsForIntersect, getLinesForIntersect or contains on a managed subclass, the n_ method
 * finds the managed peer and runs its member.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Geojson {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoLineString']"
	[global::Android.Runtime.Register ("com/drateza/geojson/GeoLineString", DoNotGenerateAcw=true)]
	public partial class GeoLineString : global::Com.Drateza.Geojson.GeoShape {
		/// <summary>
		/// JNI class handle for com/drateza/geojson/GeoLineString. It hides the base class_ref, so
		/// lookups made from this type resolve against this Java class and not GeoShape.
		/// </summary>
		internal new static IntPtr class_ref {
			// Read from _members on each access, so it matches the JNI class name given where that
			// field is set up.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's own member table, so inherited code that looks up Java members goes
		/// through GeoLineString's entry and not GeoShape's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA1416:Validate platform compatibility", Justification = "<Pending>")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class handle held by _members to the base peer machinery; it pairs with
		/// ThresholdType below.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA1416:Validate platform compatibility", Justification = "<Pending>")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed side of the threshold pair: the type registered in _members, which is
		/// typeof(GeoLineString).
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA1416:Validate platform compatibility", Justification = "<Pending>")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer tells the base
		/// class whether it takes over javaReference or only borrows it.
		/// </summary>
		protected GeoLineString (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoLineString']/constructor[@name='GeoLineString' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.drateza.geojson.GeoLatLng&gt;']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/util/List;)V", "")]
		public unsafe GeoLineString (global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoLatLng>? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call attaches no handle, so a nonzero Handle here means a Java object is
			// already bound to this peer; returning keeps a second Java object from being created.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed list into a Java list and yields a local JNI reference; this
			// method owns that reference and releases it in the finally block.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLatLng>.ToLocalJniHandle (p0);
			try {
				// One slot, matching the single java.util.List parameter in the constructor
				// signature (Ljava/util/List;)V.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Construction has three steps in a fixed order. StartCreateInstance allocates the
				// Java object for GetType(), which may be a managed subclass. SetHandle binds it
				// to this peer and takes over the local reference. FinishCreateInstance then runs
				// the Java constructor with the list. Binding comes before the constructor runs,
				// so the peer already exists if that constructor calls back into managed code.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;)V", this, __args);
			} finally {
				// Runs even when construction throws, so the temporary Java list reference is
				// released on every path.
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps p0 reachable until the Java calls above have returned.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getLinesForIntersect path. It stays null until
		/// the handler below is first requested.
		/// </summary>
		static Delegate? cb_getLinesForIntersect;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on LinesForIntersect. The runtime asks it for the native
		/// callback when a managed override must be reachable from Java.
		/// </summary>
		static Delegate GetGetLinesForIntersectHandler ()
		{
			// Built on first use; later requests get the same cached delegate.
			if (cb_getLinesForIntersect == null)
				cb_getLinesForIntersect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLinesForIntersect);
			return cb_getLinesForIntersect;
		}

		/// <summary>
		/// Resolves the managed peer for native__this without taking ownership of that reference,
		/// then reads LinesForIntersect, so a managed override runs. The list goes back to Java as
		/// a new local reference.
		/// </summary>
		static IntPtr n_GetLinesForIntersect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Geojson.GeoLineString __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoLineString> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLineString>.ToLocalJniHandle (__this.LinesForIntersect);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getLinesForIntersect on this object. The returned java.util.List is wrapped
		/// as an IList of GeoLineString that takes over the local reference (TransferLocalRef), so
		/// the caller has nothing to release. The ! only satisfies the non-nullable declared type.
		/// </summary>
		public override unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoLineString> LinesForIntersect {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoLineString']/method[@name='getLinesForIntersect' and count(parameter)=0]"
			[Register ("getLinesForIntersect", "()Ljava/util/List;", "GetGetLinesForIntersectHandler")]
			get {
				// Lookup key made of the Java method name, a dot, then its JNI signature; _members
				// resolves the method by this key.
				const string __id = "getLinesForIntersect.()Ljava/util/List;";
				// A virtual invocation, so an override of getLinesForIntersect in a Java subclass
				// is the one that runs; null means no arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLineString>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Cached callback for getPoints. It is filled lazily in the same way as
		/// cb_getLinesForIntersect.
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
		/// Java-side entry for getPoints: finds the managed peer, reads Points, and hands the list
		/// back to Java as a fresh local reference.
		/// </summary>
		static IntPtr n_GetPoints (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Geojson.GeoLineString __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoLineString> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLatLng>.ToLocalJniHandle (__this.Points);
		}
#pragma warning restore 0169

		/// <summary>
		/// Declared virtual rather than override, so getPoints is introduced by this class and not
		/// inherited from GeoShape. Marshaling works as in LinesForIntersect, but with GeoLatLng
		/// elements.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoLatLng>? Points {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoLineString']/method[@name='getPoints' and count(parameter)=0]"
			[Register ("getPoints", "()Ljava/util/List;", "GetGetPointsHandler")]
			get {
				const string __id = "getPoints.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLatLng>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback for getPointsForIntersect, created on first request.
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
		/// Java-side entry for getPointsForIntersect: it resolves the peer and converts its
		/// PointsForIntersect list to a local reference for Java.
		/// </summary>
		static IntPtr n_GetPointsForIntersect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Geojson.GeoLineString __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoLineString> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLatLng>.ToLocalJniHandle (__this.PointsForIntersect);
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides the GeoShape member; it calls Java getPointsForIntersect and wraps the result
		/// like Points.
		/// </summary>
		public override unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoLatLng>? PointsForIntersect {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoLineString']/method[@name='getPointsForIntersect' and count(parameter)=0]"
			[Register ("getPointsForIntersect", "()Ljava/util/List;", "GetGetPointsForIntersectHandler")]
			get {
				const string __id = "getPointsForIntersect.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLatLng>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback for contains, whose signature takes one object and returns a boolean
		/// (the _JniMarshal_PPL_Z shape).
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
		/// Java-side entry for contains: maps both the receiver and the point to managed peers,
		/// neither taking ownership, and returns the managed Contains result.
		/// </summary>
		static bool n_Contains_Lcom_drateza_geojson_GeoLatLng_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Geojson.GeoLineString __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoLineString> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// p0 is nullable because Java may pass a null point; it is forwarded unchanged.
			global::Com.Drateza.Geojson.GeoLatLng? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoLatLng> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Contains (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoLineString']/method[@name='contains' and count(parameter)=1 and parameter[1][@type='com.drateza.geojson.GeoLatLng']]"
		[Register ("contains", "(Lcom/drateza/geojson/GeoLatLng;)Z", "GetContains_Lcom_drateza_geojson_GeoLatLng_Handler")]
		public override unsafe bool Contains (global::Com.Drateza.Geojson.GeoLatLng? p0)
		{
			// Asks the Java object whether it contains the point and returns the boolean from Java
			// contains.
			const string __id = "contains.(Lcom/drateza/geojson/GeoLatLng;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null point is sent as a null Java reference. Otherwise the point is cast to
				// Java.Lang.Object to reach its JNI handle.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Virtual boolean call, so an override of contains in a Java subclass runs.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps p0, and with it the handle passed to Java, alive until the call returns.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Ties this wrapper to its JNI class name and managed type; every member here that calls
		/// Java looks up classes and methods through it. Being static readonly, it is set before
		/// any static member of this class is first used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/geojson/GeoLineString", typeof (GeoLineString));
	}
}
