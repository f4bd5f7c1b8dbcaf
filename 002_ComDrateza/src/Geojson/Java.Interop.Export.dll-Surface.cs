/*
 * Exposes two Java classes from the com.drateza.geojson package, GeoAABB and
 * GeoGeometryCollection, to C# as subclasses of GeoShape. Each of their properties and methods
 * does its work on the Java object through JNI. Calls cross in both directions. A managed getter
 * or method finds a Java method by name and signature through the class's static JniPeerMembers
 * and invokes it on this instance's handle. Each static n_ method is the reverse path that Java
 * takes into a managed override, and its delegate is built and cached by the Get...Handler method
 * named in the member's Register attribute. Java-object arguments travel as handles and are kept
 * alive until the call returns, and lists cross as JavaList wrappers or new local references.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Geojson {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoAABB']"
	[global::Android.Runtime.Register ("com/drateza/geojson/GeoAABB", DoNotGenerateAcw=true)]
	public class GeoAABB : global::Com.Drateza.Geojson.GeoShape {
		/// <summary>
		/// Holds the JNI class reference and the jmethodID cache for com/drateza/geojson/GeoAABB.
		/// Every member below resolves its Java method through this object, using the __id strings
		/// as keys, so the class name here must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/geojson/GeoAABB", typeof (GeoAABB));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the same peer type that _members already
		/// resolved rather than looked up again.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returning this class's own _members lets the base wrapper make calls against GeoAABB's
		/// Java class instead of GeoShape's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class handle and the managed type reported to the base class, both taken from
		/// _members so the pair always describes GeoAABB.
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
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the incoming reference or leaves it with the caller. The runtime needs this constructor
		/// to make a GeoAABB peer for a handle that comes back from Java.
		/// </summary>
		protected GeoAABB (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached callback for getBottomLat; it stays null until the runtime first asks
		/// GetGetBottomLatHandler for it.
		/// </summary>
		static Delegate cb_getBottomLat;
		/// <summary>
		/// Named as the connector in the Register attribute on BottomLat. The runtime calls it when
		/// it registers native methods for a managed subclass, and it builds the delegate only on
		/// the first call.
		/// </summary>
		static Delegate GetGetBottomLatHandler ()
		{
			if (cb_getBottomLat == null)
				cb_getBottomLat = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_D (n_GetBottomLat));
			return cb_getBottomLat;
		}

		/// <summary>
		/// Entry point from Java into a managed override of BottomLat. It finds the managed peer
		/// for native__this without taking the caller's reference (DoNotTransfer) and reads the
		/// virtual property, so a subclass override supplies the double that Java receives.
		/// </summary>
		static double n_GetBottomLat (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoAABB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BottomLat;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoAABB']/method[@name='getBottomLat' and count(parameter)=0]"
		public virtual unsafe double BottomLat {
			// Binds this getter to Java getBottomLat with JNI signature ()D, meaning no arguments
			// and a double result.
			[global::Android.Runtime.Register ("getBottomLat", "()D", "GetGetBottomLatHandler")]
			get {
				// The key is the method name, a dot, then the JNI signature. It is used to look up
				// and cache the jmethodID, so it must match the Register attribute.
				const string __id = "getBottomLat.()D";

				
				// The arguments are null because the Java method takes none. InvokeVirtual makes a
				// normal virtual call when the instance is exactly GeoAABB. For a managed subclass
				// it calls the Java implementation non-virtually, so base.BottomLat inside an
				// override does not loop back into that override.
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for Java getHeight callbacks, built once on demand.
		/// </summary>
		static Delegate cb_getHeight;
		static Delegate GetGetHeightHandler ()
		{
			if (cb_getHeight == null)
				cb_getHeight = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_D (n_GetHeight));
			return cb_getHeight;
		}

		/// <summary>
		/// Called from Java when a managed subclass overrides Height; it returns whatever that
		/// override yields.
		/// </summary>
		static double n_GetHeight (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoAABB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Height;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoAABB']/method[@name='getHeight' and count(parameter)=0]"
		public virtual unsafe double Height {
			[global::Android.Runtime.Register ("getHeight", "()D", "GetGetHeightHandler")]
			get {
				const string __id = "getHeight.()D";

				
				// Returns the Java double unchanged; no conversion or range check is applied on
				// the managed side.
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for Java getLeftLng callbacks.
		/// </summary>
		static Delegate cb_getLeftLng;
		static Delegate GetGetLeftLngHandler ()
		{
			if (cb_getLeftLng == null)
				cb_getLeftLng = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_D (n_GetLeftLng));
			return cb_getLeftLng;
		}

		/// <summary>
		/// Java-to-managed bridge for LeftLng, built the same way as the BottomLat bridge.
		/// </summary>
		static double n_GetLeftLng (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoAABB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LeftLng;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoAABB']/method[@name='getLeftLng' and count(parameter)=0]"
		public virtual unsafe double LeftLng {
			[global::Android.Runtime.Register ("getLeftLng", "()D", "GetGetLeftLngHandler")]
			get {
				const string __id = "getLeftLng.()D";

				
				// Invokes Java getLeftLng on this instance's handle and passes its double straight
				// back.
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for getLinesForIntersect. It uses the _JniMarshal_PP_L shape because the
		/// Java method returns an object reference rather than a primitive.
		/// </summary>
		static Delegate cb_getLinesForIntersect;
		static Delegate GetGetLinesForIntersectHandler ()
		{
			if (cb_getLinesForIntersect == null)
				cb_getLinesForIntersect = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetLinesForIntersect));
			return cb_getLinesForIntersect;
		}

		/// <summary>
		/// Converts the managed IList from the override into a JNI local reference to a Java list,
		/// which becomes the return value of the Java call.
		/// </summary>
		static IntPtr n_GetLinesForIntersect (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoAABB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLineString>.ToLocalJniHandle (__this.LinesForIntersect);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoAABB']/method[@name='getLinesForIntersect' and count(parameter)=0]"
		public override unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoLineString> LinesForIntersect {
			// The JNI signature says java.util.List with no element type, so the GeoLineString
			// element type exists only on the managed side.
			[global::Android.Runtime.Register ("getLinesForIntersect", "()Ljava/util/List;", "GetGetLinesForIntersectHandler")]
			get {
				const string __id = "getLinesForIntersect.()Ljava/util/List;";

				
				// The result is a JniObjectReference holding a local reference owned by this call
				// until it is handed on in the next line.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the local reference to the JavaList wrapper, so this
				// getter does not delete it itself. GeoLineString is applied as the element type
				// when items are read.
				return global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLineString>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getOrigin callbacks from Java.
		/// </summary>
		static Delegate cb_getOrigin;
		static Delegate GetGetOriginHandler ()
		{
			if (cb_getOrigin == null)
				cb_getOrigin = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetOrigin));
			return cb_getOrigin;
		}

		/// <summary>
		/// Returns a new local reference to the Java object behind the managed GeoLatLng that the
		/// override produced.
		/// </summary>
		static IntPtr n_GetOrigin (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoAABB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Origin);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoAABB']/method[@name='getOrigin' and count(parameter)=0]"
		public virtual unsafe global::Com.Drateza.Geojson.GeoLatLng Origin {
			// Binds to Java getOrigin, which takes no arguments and returns a
			// com/drateza/geojson/GeoLatLng.
			[global::Android.Runtime.Register ("getOrigin", "()Lcom/drateza/geojson/GeoLatLng;", "GetGetOriginHandler")]
			get {
				const string __id = "getOrigin.()Lcom/drateza/geojson/GeoLatLng;";

				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject maps the returned handle to a managed GeoLatLng, either one already
				// registered for that Java object or a new wrapper. TransferLocalRef hands the
				// call's local reference over to that step.
				return global::Java.Lang.Object.GetObject<Com.Drateza.Geojson.GeoLatLng> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getPointsForIntersect callbacks.
		/// </summary>
		static Delegate cb_getPointsForIntersect;
		static Delegate GetGetPointsForIntersectHandler ()
		{
			if (cb_getPointsForIntersect == null)
				cb_getPointsForIntersect = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPointsForIntersect));
			return cb_getPointsForIntersect;
		}

		static IntPtr n_GetPointsForIntersect (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoAABB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the override's IList of GeoLatLng into a Java list local reference for the
			// Java caller.
			return global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLatLng>.ToLocalJniHandle (__this.PointsForIntersect);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoAABB']/method[@name='getPointsForIntersect' and count(parameter)=0]"
		public override unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoLatLng> PointsForIntersect {
			[global::Android.Runtime.Register ("getPointsForIntersect", "()Ljava/util/List;", "GetGetPointsForIntersectHandler")]
			get {
				const string __id = "getPointsForIntersect.()Ljava/util/List;";

				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java list as a JavaList of GeoLatLng, taking ownership of the
				// local reference.
				return global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLatLng>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getRightLng callbacks.
		/// </summary>
		static Delegate cb_getRightLng;
		static Delegate GetGetRightLngHandler ()
		{
			if (cb_getRightLng == null)
				cb_getRightLng = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_D (n_GetRightLng));
			return cb_getRightLng;
		}

		/// <summary>
		/// Bridge used when Java calls getRightLng on a managed subclass that overrides RightLng.
		/// </summary>
		static double n_GetRightLng (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoAABB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RightLng;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoAABB']/method[@name='getRightLng' and count(parameter)=0]"
		public virtual unsafe double RightLng {
			[global::Android.Runtime.Register ("getRightLng", "()D", "GetGetRightLngHandler")]
			get {
				const string __id = "getRightLng.()D";

				
				// Invokes Java getRightLng and passes back its double.
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for getSize callbacks.
		/// </summary>
		static Delegate cb_getSize;
		static Delegate GetGetSizeHandler ()
		{
			if (cb_getSize == null)
				cb_getSize = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_D (n_GetSize));
			return cb_getSize;
		}

		/// <summary>
		/// Java-to-managed bridge for Size; returns the managed property's value as the Java double
		/// result.
		/// </summary>
		static double n_GetSize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoAABB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Size;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoAABB']/method[@name='getSize' and count(parameter)=0]"
		public virtual unsafe double Size {
			[global::Android.Runtime.Register ("getSize", "()D", "GetGetSizeHandler")]
			get {
				const string __id = "getSize.()D";

				
				// Size comes from Java getSize with no managed-side computation.
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for getTopLat callbacks.
		/// </summary>
		static Delegate cb_getTopLat;
		static Delegate GetGetTopLatHandler ()
		{
			if (cb_getTopLat == null)
				cb_getTopLat = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_D (n_GetTopLat));
			return cb_getTopLat;
		}

		/// <summary>
		/// Bridge for Java calls to getTopLat on a managed subclass instance.
		/// </summary>
		static double n_GetTopLat (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoAABB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TopLat;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoAABB']/method[@name='getTopLat' and count(parameter)=0]"
		public virtual unsafe double TopLat {
			[global::Android.Runtime.Register ("getTopLat", "()D", "GetGetTopLatHandler")]
			get {
				const string __id = "getTopLat.()D";

				
				// Invokes Java getTopLat on this instance.
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for getWidth callbacks.
		/// </summary>
		static Delegate cb_getWidth;
		static Delegate GetGetWidthHandler ()
		{
			if (cb_getWidth == null)
				cb_getWidth = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_D (n_GetWidth));
			return cb_getWidth;
		}

		/// <summary>
		/// Bridge for Java calls to getWidth on a managed subclass instance.
		/// </summary>
		static double n_GetWidth (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoAABB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Width;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoAABB']/method[@name='getWidth' and count(parameter)=0]"
		public virtual unsafe double Width {
			[global::Android.Runtime.Register ("getWidth", "()D", "GetGetWidthHandler")]
			get {
				const string __id = "getWidth.()D";

				
				// Width comes from Java getWidth.
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				return __rm;
			}
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoAABB']/constructor[@name='GeoAABB' and count(parameter)=3 and parameter[1][@type='com.drateza.geojson.GeoLatLng'] and parameter[2][@type='double'] and parameter[3][@type='double']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/drateza/geojson/GeoLatLng;DD)V", "")]
		public unsafe GeoAABB (global::Com.Drateza.Geojson.GeoLatLng p0, double p1, double p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is non-zero only if the runtime already bound this managed object to a Java
			// instance, for example when Java itself created it. Returning early then avoids
			// creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Three slots, matching the (GeoLatLng, double, double) constructor signature. A
				// null p0 goes to Java as a null reference, and what Java then does with it is
				// decided on the Java side.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// Starts creating the Java object. GetType() is passed so that a managed subclass
				// is created as its own Java type rather than as plain GeoAABB.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/drateza/geojson/GeoLatLng;DD)V", GetType (), __args);
				// Binds the new Java object to this managed instance before construction finishes,
				// so later JNI calls and callbacks can find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction using the same signature and arguments. It must follow
				// SetHandle, because it works on the object now bound to this.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/drateza/geojson/GeoLatLng;DD)V", this, __args);
			} finally {
				// Keeps p0 reachable until the JNI call has finished with its handle, so its Java
				// reference is not released mid-call.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the Java contains callback. The _JniMarshal_PPL_Z shape means one
		/// object argument and a boolean result.
		/// </summary>
		static Delegate cb_contains_Lcom_drateza_geojson_GeoLatLng_;
		static Delegate GetContains_Lcom_drateza_geojson_GeoLatLng_Handler ()
		{
			if (cb_contains_Lcom_drateza_geojson_GeoLatLng_ == null)
				cb_contains_Lcom_drateza_geojson_GeoLatLng_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_Contains_Lcom_drateza_geojson_GeoLatLng_));
			return cb_contains_Lcom_drateza_geojson_GeoLatLng_;
		}

		/// <summary>
		/// Resolves both the receiver and the GeoLatLng argument to managed objects without taking
		/// ownership of either reference, then calls the virtual Contains so an override decides
		/// the answer.
		/// </summary>
		static bool n_Contains_Lcom_drateza_geojson_GeoLatLng_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoAABB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoLatLng> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Contains (p0);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoAABB']/method[@name='contains' and count(parameter)=1 and parameter[1][@type='com.drateza.geojson.GeoLatLng']]"
		[global::Android.Runtime.Register ("contains", "(Lcom/drateza/geojson/GeoLatLng;)Z", "GetContains_Lcom_drateza_geojson_GeoLatLng_Handler")]
		public override unsafe bool Contains (global::Com.Drateza.Geojson.GeoLatLng p0)
		{
			// The __id carries the full signature, so this entry is distinct from any other
			// contains overload in the method cache.
			const string __id = "contains.(Lcom/drateza/geojson/GeoLatLng;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the point's Java handle, or a Java null reference when p0 is null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Runs Java contains on this box, using the same virtual or non-virtual dispatch
				// rule as the getters.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps p0 alive until Java has read its handle, even on the exception path.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for intersects callbacks from Java.
		/// </summary>
		static Delegate cb_intersects_Lcom_drateza_geojson_GeoAABB_;
		static Delegate GetIntersects_Lcom_drateza_geojson_GeoAABB_Handler ()
		{
			if (cb_intersects_Lcom_drateza_geojson_GeoAABB_ == null)
				cb_intersects_Lcom_drateza_geojson_GeoAABB_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_Intersects_Lcom_drateza_geojson_GeoAABB_));
			return cb_intersects_Lcom_drateza_geojson_GeoAABB_;
		}

		/// <summary>
		/// Both the receiver and the argument resolve to GeoAABB peers; the argument is read
		/// without taking over the caller's reference.
		/// </summary>
		static bool n_Intersects_Lcom_drateza_geojson_GeoAABB_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoAABB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoAABB> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Intersects (p0);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoAABB']/method[@name='intersects' and count(parameter)=1 and parameter[1][@type='com.drateza.geojson.GeoAABB']]"
		[global::Android.Runtime.Register ("intersects", "(Lcom/drateza/geojson/GeoAABB;)Z", "GetIntersects_Lcom_drateza_geojson_GeoAABB_Handler")]
		public virtual unsafe bool Intersects (global::Com.Drateza.Geojson.GeoAABB p0)
		{
			// Intersects is declared virtual here rather than overridden, so it exists only on
			// GeoAABB and takes another GeoAABB.
			const string __id = "intersects.(Lcom/drateza/geojson/GeoAABB;)Z";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The other box's Java handle, or Java null when p0 is null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Returns the boolean from Java intersects for this box and p0.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Holds p0 until the call has returned.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for isEqualToGeoAABB callbacks.
		/// </summary>
		static Delegate cb_isEqualToGeoAABB_Lcom_drateza_geojson_GeoAABB_;
		static Delegate GetIsEqualToGeoAABB_Lcom_drateza_geojson_GeoAABB_Handler ()
		{
			if (cb_isEqualToGeoAABB_Lcom_drateza_geojson_GeoAABB_ == null)
				cb_isEqualToGeoAABB_Lcom_drateza_geojson_GeoAABB_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_IsEqualToGeoAABB_Lcom_drateza_geojson_GeoAABB_));
			return cb_isEqualToGeoAABB_Lcom_drateza_geojson_GeoAABB_;
		}

		/// <summary>
		/// Entry point for Java calls to isEqualToGeoAABB on a managed subclass. An override
		/// receives the other box as a managed GeoAABB.
		/// </summary>
		static bool n_IsEqualToGeoAABB_Lcom_drateza_geojson_GeoAABB_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoAABB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoAABB> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsEqualToGeoAABB (p0);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoAABB']/method[@name='isEqualToGeoAABB' and count(parameter)=1 and parameter[1][@type='com.drateza.geojson.GeoAABB']]"
		[global::Android.Runtime.Register ("isEqualToGeoAABB", "(Lcom/drateza/geojson/GeoAABB;)Z", "GetIsEqualToGeoAABB_Lcom_drateza_geojson_GeoAABB_Handler")]
		public virtual unsafe bool IsEqualToGeoAABB (global::Com.Drateza.Geojson.GeoAABB p0)
		{
			// The comparison is whatever Java isEqualToGeoAABB decides; nothing in this class
			// compares fields on the managed side.
			const string __id = "isEqualToGeoAABB.(Lcom/drateza/geojson/GeoAABB;)Z";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Invokes the Java comparison with the single marshalled argument.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Holds p0 until the call has returned.
				global::System.GC.KeepAlive (p0);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoGeometryCollection']"
	[global::Android.Runtime.Register ("com/drateza/geojson/GeoGeometryCollection", DoNotGenerateAcw=true)]
	public class GeoGeometryCollection : global::Com.Drateza.Geojson.GeoShape {
		/// <summary>
		/// Binds com/drateza/geojson/GeoGeometryCollection, another GeoShape. Its members follow
		/// the same callback and invocation pattern as GeoAABB.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/geojson/GeoGeometryCollection", typeof (GeoGeometryCollection));

		/// <summary>
		/// JNI class handle for com/drateza/geojson/GeoGeometryCollection, taken from this class's
		/// own _members.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Points the base class at GeoGeometryCollection's member cache, not GeoAABB's or
		/// GeoShape's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle and managed type reported to the base class for GeoGeometryCollection.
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
		/// Wraps an existing Java collection object. The runtime uses it when a
		/// GeoGeometryCollection handle comes back from Java.
		/// </summary>
		protected GeoGeometryCollection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached delegate for getGeometries callbacks, created on first request.
		/// </summary>
		static Delegate cb_getGeometries;
		static Delegate GetGetGeometriesHandler ()
		{
			if (cb_getGeometries == null)
				cb_getGeometries = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetGeometries));
			return cb_getGeometries;
		}

		/// <summary>
		/// Converts the overriding Geometries list into a Java list local reference for the Java
		/// caller.
		/// </summary>
		static IntPtr n_GetGeometries (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoGeometryCollection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoShape>.ToLocalJniHandle (__this.Geometries);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoGeometryCollection']/method[@name='getGeometries' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoShape> Geometries {
			// Geometries is virtual here, not an override, so only this class exposes it. Its
			// elements are typed as the GeoShape base class.
			[global::Android.Runtime.Register ("getGeometries", "()Ljava/util/List;", "GetGetGeometriesHandler")]
			get {
				const string __id = "getGeometries.()Ljava/util/List;";

				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java list and takes its local reference. Elements come back
				// typed as GeoShape, so callers must cast to reach members of GeoAABB or another
				// subclass.
				return global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoShape>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for this class's getLinesForIntersect callback, kept apart from
		/// GeoAABB's field of the same name.
		/// </summary>
		static Delegate cb_getLinesForIntersect;
		static Delegate GetGetLinesForIntersectHandler ()
		{
			if (cb_getLinesForIntersect == null)
				cb_getLinesForIntersect = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetLinesForIntersect));
			return cb_getLinesForIntersect;
		}

		/// <summary>
		/// Same bridge as GeoAABB's, but it resolves the receiver as a GeoGeometryCollection.
		/// </summary>
		static IntPtr n_GetLinesForIntersect (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoGeometryCollection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLineString>.ToLocalJniHandle (__this.LinesForIntersect);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoGeometryCollection']/method[@name='getLinesForIntersect' and count(parameter)=0]"
		public override unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoLineString> LinesForIntersect {
			[global::Android.Runtime.Register ("getLinesForIntersect", "()Ljava/util/List;", "GetGetLinesForIntersectHandler")]
			get {
				const string __id = "getLinesForIntersect.()Ljava/util/List;";

				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the Java list of line strings and takes ownership of the local reference.
				return global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLineString>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for this class's getPointsForIntersect callback.
		/// </summary>
		static Delegate cb_getPointsForIntersect;
		static Delegate GetGetPointsForIntersectHandler ()
		{
			if (cb_getPointsForIntersect == null)
				cb_getPointsForIntersect = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPointsForIntersect));
			return cb_getPointsForIntersect;
		}

		/// <summary>
		/// Bridge that returns the overriding PointsForIntersect list to Java as a local reference.
		/// </summary>
		static IntPtr n_GetPointsForIntersect (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoGeometryCollection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLatLng>.ToLocalJniHandle (__this.PointsForIntersect);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoGeometryCollection']/method[@name='getPointsForIntersect' and count(parameter)=0]"
		public override unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoLatLng> PointsForIntersect {
			[global::Android.Runtime.Register ("getPointsForIntersect", "()Ljava/util/List;", "GetGetPointsForIntersectHandler")]
			get {
				const string __id = "getPointsForIntersect.()Ljava/util/List;";

				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the Java list of points and takes ownership of the local reference.
				return global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoLatLng>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoGeometryCollection']/constructor[@name='GeoGeometryCollection' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.drateza.geojson.GeoShape&gt;']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/util/List;)V", "")]
		public unsafe GeoGeometryCollection (global::System.Collections.Generic.IList<global::Com.Drateza.Geojson.GeoShape> p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when this instance is already bound to one.
			if (Handle != IntPtr.Zero)
				return;

			// Converts the managed list into a Java list local reference before the call. Unlike
			// the GeoAABB constructor, this argument is a reference created here, so this
			// constructor must release it.
			global::System.IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Drateza.Geojson.GeoShape>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The single argument is the Java list handle, matching the (Ljava/util/List;)V
				// signature.
				__args [0] = new JniArgumentValue (native_p0);
				// Starts creating the Java object for the runtime type, so managed subclasses get
				// their own Java type.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;)V", GetType (), __args);
				// Binds the Java object to this instance before construction is finished.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Finishes construction on the bound object with the same arguments.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;)V", this, __args);
			} finally {
				// Deletes the temporary Java list reference made above, whether or not
				// construction succeeded. Without this, local references would pile up with each
				// collection created.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				// Keeps the managed list reachable until the Java constructor has returned.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for this class's contains callback.
		/// </summary>
		static Delegate cb_contains_Lcom_drateza_geojson_GeoLatLng_;
		static Delegate GetContains_Lcom_drateza_geojson_GeoLatLng_Handler ()
		{
			if (cb_contains_Lcom_drateza_geojson_GeoLatLng_ == null)
				cb_contains_Lcom_drateza_geojson_GeoLatLng_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_Contains_Lcom_drateza_geojson_GeoLatLng_));
			return cb_contains_Lcom_drateza_geojson_GeoLatLng_;
		}

		/// <summary>
		/// Resolves the collection and the point without taking either reference, then lets the
		/// virtual Contains, or a subclass override, answer.
		/// </summary>
		static bool n_Contains_Lcom_drateza_geojson_GeoLatLng_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoGeometryCollection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoLatLng> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Contains (p0);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoGeometryCollection']/method[@name='contains' and count(parameter)=1 and parameter[1][@type='com.drateza.geojson.GeoLatLng']]"
		[global::Android.Runtime.Register ("contains", "(Lcom/drateza/geojson/GeoLatLng;)Z", "GetContains_Lcom_drateza_geojson_GeoLatLng_Handler")]
		public override unsafe bool Contains (global::Com.Drateza.Geojson.GeoLatLng p0)
		{
			// Uses the same name and signature key as GeoAABB's Contains, but looks it up in this
			// class's own _members.
			const string __id = "contains.(Lcom/drateza/geojson/GeoLatLng;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The answer is decided by Java contains on the collection; no shape-by-shape test
				// is made on the managed side.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the point alive until Java has finished with its handle.
				GC.KeepAlive (p0);
			}
		}
	}
}
