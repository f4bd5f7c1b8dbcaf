/*
 * Exposes the Java class com/drateza/geojson/GeoMultiLineString to managed code as a GeoShape
 * subclass, built from a list of GeoLineString objects. Managed calls go out through the static
 * _members table, with JNI argument slots for parameters. Returned Java lists are wrapped as
 * managed IList objects that take over their local references. For each Java method that a managed
 * subclass can override — getLineStrings, getLinesForIntersect, getPointsForIntersect and contains
 * — a lazily built cb_ delegate points Java at an n_ method. That method finds the managed peer
 * and runs its member.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Geojson {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoMultiLineString']"
	[global::Android.Runtime.Register ("com/drateza/geojson/GeoMultiLineString", DoNotGenerateAcw=true)]
	public partial class GeoMultiLineString : global::Com.Drateza.Geojson.GeoShape {
		/// <summary>
		/// JNI class handle for com/drateza/geojson/GeoMultiLineString. It hides GeoShape's
		/// class_ref for code in this type.
		/// </summary>
		internal new static IntPtr class_ref {
			// Taken from _members each time, so it tracks the JNI class registered for
			// GeoMultiLineString.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Supplies this class's member table to inherited code, so Java member lookups resolve
		/// against GeoMultiLineString rather than GeoShape.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA1416:Validate platform compatibility", Justification = "<Pending>")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class half of the threshold pair, read from _members for the base peer machinery.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA1416:Validate platform compatibility", Justification = "<Pending>")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed half of the threshold pair: typeof(GeoMultiLineString), as registered in
		/// _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA1416:Validate platform compatibility", Justification = "<Pending>")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether the base class takes over
		/// javaReference or leaves ownership with the caller.
		/// </summary>
		protected GeoMultiLineString (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoMultiLineString']/constructor[@name='GeoMultiLineString' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.drateza.geojson.GeoLineString&gt;']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/util/List;)V", "")]
		public unsafe GeoMultiLineString (global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoLineString>? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle present at this point means a Java object is already bound to this peer, so
			// no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			// Converts the managed list of line strings into a Java list and takes a local JNI
			// reference to it. The finally block below releases that reference.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLineString>.ToLocalJniHandle (p0);
			try {
				// A single argument slot for the one java.util.List parameter of
				// (Ljava/util/List;)V.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The order matters. StartCreateInstance allocates a Java object of GetType(),
				// which is possibly a managed subclass. SetHandle attaches it to this peer, taking
				// over the local reference. Only then does FinishCreateInstance run the Java
				// constructor. The peer is therefore already bound if the constructor calls back
				// into managed code.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;)V", this, __args);
			} finally {
				// Releases the temporary Java list even if creation failed.
				JNIEnv.DeleteLocalRef (native_p0);
				// Prevents p0 from being collected before the Java calls complete.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for getLineStrings; null until first requested.
		/// </summary>
		static Delegate? cb_getLineStrings;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on LineStrings. The runtime calls it to get the native
		/// callback so a managed override can be reached from Java.
		/// </summary>
		static Delegate GetGetLineStringsHandler ()
		{
			// Created on first call and reused after that.
			if (cb_getLineStrings == null)
				cb_getLineStrings = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLineStrings);
			return cb_getLineStrings;
		}

		/// <summary>
		/// Java-side entry for getLineStrings: it resolves the managed peer without owning
		/// native__this, reads LineStrings (virtual dispatch reaches an override), and returns a
		/// new local reference.
		/// </summary>
		static IntPtr n_GetLineStrings (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Geojson.GeoMultiLineString __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoMultiLineString> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLineString>.ToLocalJniHandle (__this.LineStrings);
		}
#pragma warning restore 0169

		/// <summary>
		/// Declared virtual, not override, so getLineStrings starts in this class. It calls Java
		/// getLineStrings and wraps the result as an IList of GeoLineString. The wrapper takes over
		/// the returned local reference, so the caller does not free it.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoLineString>? LineStrings {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoMultiLineString']/method[@name='getLineStrings' and count(parameter)=0]"
			[Register ("getLineStrings", "()Ljava/util/List;", "GetGetLineStringsHandler")]
			get {
				// Key for method lookup in _members: name, then a dot, then the JNI signature.
				const string __id = "getLineStrings.()Ljava/util/List;";
				// A virtual call, so a Java subclass override runs; null stands for no arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLineString>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback for getLinesForIntersect, filled on first request like
		/// cb_getLineStrings.
		/// </summary>
		static Delegate? cb_getLinesForIntersect;
#pragma warning disable 0169
		static Delegate GetGetLinesForIntersectHandler ()
		{
			if (cb_getLinesForIntersect == null)
				cb_getLinesForIntersect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLinesForIntersect);
			return cb_getLinesForIntersect;
		}

		/// <summary>
		/// Java-side entry for getLinesForIntersect, converting the peer's managed list back to a
		/// local JNI reference.
		/// </summary>
		static IntPtr n_GetLinesForIntersect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Geojson.GeoMultiLineString __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoMultiLineString> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLineString>.ToLocalJniHandle (__this.LinesForIntersect);
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides the GeoShape member by calling Java getLinesForIntersect. The ! only satisfies
		/// the non-nullable declared return type; the wrapped result is passed through as it is.
		/// </summary>
		public override unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoLineString> LinesForIntersect {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoMultiLineString']/method[@name='getLinesForIntersect' and count(parameter)=0]"
			[Register ("getLinesForIntersect", "()Ljava/util/List;", "GetGetLinesForIntersectHandler")]
			get {
				const string __id = "getLinesForIntersect.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLineString>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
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
		/// Java-side entry for getPointsForIntersect: it resolves the peer, reads
		/// PointsForIntersect, and returns the GeoLatLng list as a local reference.
		/// </summary>
		static IntPtr n_GetPointsForIntersect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Geojson.GeoMultiLineString __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoMultiLineString> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLatLng>.ToLocalJniHandle (__this.PointsForIntersect);
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides the GeoShape member. It calls Java getPointsForIntersect and wraps the
		/// returned list of GeoLatLng, taking over its local reference.
		/// </summary>
		public override unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoLatLng>? PointsForIntersect {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoMultiLineString']/method[@name='getPointsForIntersect' and count(parameter)=0]"
			[Register ("getPointsForIntersect", "()Ljava/util/List;", "GetGetPointsForIntersectHandler")]
			get {
				const string __id = "getPointsForIntersect.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLatLng>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback for contains, in the one-object-argument, boolean-result shape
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
		/// without owning either reference, then returns the managed Contains result.
		/// </summary>
		static bool n_Contains_Lcom_drateza_geojson_GeoLatLng_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Geojson.GeoMultiLineString __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoMultiLineString> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Nullable because Java can pass a null point, which is forwarded as is.
			global::Com.Drateza.Geojson.GeoLatLng? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoLatLng> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Contains (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoMultiLineString']/method[@name='contains' and count(parameter)=1 and parameter[1][@type='com.drateza.geojson.GeoLatLng']]"
		[Register ("contains", "(Lcom/drateza/geojson/GeoLatLng;)Z", "GetContains_Lcom_drateza_geojson_GeoLatLng_Handler")]
		public override unsafe bool Contains (global::Com.Drateza.Geojson.GeoLatLng? p0)
		{
			// Asks the Java object whether it contains the point and returns Java's answer.
			const string __id = "contains.(Lcom/drateza/geojson/GeoLatLng;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null point becomes a null Java reference. Otherwise the point's JNI handle is
				// taken through its Java.Lang.Object base.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Virtual boolean call, so any Java subclass override of contains is the one that
				// runs.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps p0 alive while Java holds its handle during the call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Binds this wrapper to its JNI class name and managed type; the members that reach Java
		/// do their lookups through it. As a static readonly field it is set before any static
		/// member is first used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/geojson/GeoMultiLineString", typeof (GeoMultiLineString));
	}
}
