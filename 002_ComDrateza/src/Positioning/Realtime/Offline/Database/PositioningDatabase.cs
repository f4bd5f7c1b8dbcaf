/*
 * Wraps a Java positioning-database object for .NET on Android through JNI. Each public member
 * calls the Java method with the same registered name and signature through the shared _members
 * table. It turns managed arguments into JNI handles and wraps the returned handles as managed
 * peers. Calls from Java come back through the static n_ callbacks: the runtime takes the delegate
 * from the Get…Handler named in each Register attribute, and the callback finds the managed peer,
 * calls the virtual member and converts its result back into a local JNI reference. A public
 * constructor must finish before any member is called, because every call needs the Java handle it
 * sets. ReceivedResponse and ReceivedException fulfil the API request delegate interface the class
 * declares.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Positioning.Realtime.Offline.Database
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='PositioningDatabase']"
	[global::Android.Runtime.Register ("com/drateza/positioning/realtime/offline/database/PositioningDatabase", DoNotGenerateAcw=true)]
	public partial class PositioningDatabase : global::Java.Lang.Object, global::Com.Drateza.Caching.IAPIRequestDelegate {

		/// <summary>
		/// The Java class handle comes from the handle that _members already resolved. The new
		/// modifier hides the java.lang.Object class_ref of the base type, so code that asks this
		/// type for its class gets PositioningDatabase.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='PositioningDatabase']/constructor[@name='PositioningDatabase' and count(parameter)=1 and parameter[1][@type='com.drateza.maps.DratezaMap']]"
		[Register (".ctor", "(Lcom/drateza/maps/DratezaMap;)V", "")]
		public unsafe PositioningDatabase (global::Com.Drateza.Maps.DratezaMap p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this peer, as when Java
			// constructs an instance of a managed subclass. Returning here keeps a second Java
			// instance from being created.
			if (Handle != IntPtr.Zero)
				return;

			// The steps must run in this order. StartCreateInstance allocates the Java object for
			// GetType(), so a managed subclass gets its own Java counterpart. SetHandle then binds
			// it to this peer before FinishCreateInstance runs the Java constructor, so
			// constructor calls back into overridden methods can find this object.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null map goes to Java as a null reference. Otherwise the map's existing Java
				// handle is passed, not a copy of the map.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/drateza/maps/DratezaMap;)V", GetType (), __args);
				// TransferLocalRef hands the local reference returned by the allocation to this
				// peer, which then owns it. No separate delete is needed.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/drateza/maps/DratezaMap;)V", this, __args);
			} finally {
				// Keeps the managed map and its Java reference alive until the constructor call
				// has used its handle, even when the allocation or the constructor throws.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Caches the delegate Java calls for getFloors. It is created on first request and reused
		/// after that.
		/// </summary>
		static Delegate cb_getFloors;
#pragma warning disable 0169
		/// <summary>
		/// This method is named in the Register attribute on Floors. The runtime calls it when it
		/// registers native methods for a managed subclass that overrides Floors.
		/// </summary>
		static Delegate GetGetFloorsHandler ()
		{
			if (cb_getFloors == null)
				cb_getFloors = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFloors);
			return cb_getFloors;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides getFloors. DoNotTransfer wraps the
		/// incoming this-reference without taking ownership, because the reference belongs to the
		/// current JNI call.
		/// </summary>
		static IntPtr n_GetFloors (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Positioning.Realtime.Offline.Database.PositioningDatabase __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Offline.Database.PositioningDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list into a new local reference to a Java List, which Java
			// receives as the method's return value.
			return JavaList<global::Java.Lang.Double>.ToLocalJniHandle (__this.Floors);
		}
#pragma warning restore 0169

		// Dynamic methods can't override virtual/interface methods in Java
		public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Double> Floors {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='PositioningDatabase']/method[@name='getFloors' and count(parameter)=0]"
			[Register ("getFloors", "()Ljava/util/List;", "GetGetFloorsHandler")] get {
				// Calls getFloors virtually, so a Java-side override runs. The returned local
				// reference is wrapped as a JavaList of Double, and the wrapper takes ownership of
				// it. Each read makes a new JNI call and a new wrapper; nothing is cached.
				return global::Android.Runtime.JavaList<global::Java.Lang.Double>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getFloors.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Caches the delegate for getHeight, created on first request.
		/// </summary>
		static Delegate cb_getHeight;
#pragma warning disable 0169
		static Delegate GetGetHeightHandler ()
		{
			if (cb_getHeight == null)
				cb_getHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetHeight);
			return cb_getHeight;
		}

		/// <summary>
		/// A double is returned as is, with no handle conversion, because JNI passes primitives by
		/// value.
		/// </summary>
		static double n_GetHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Positioning.Realtime.Offline.Database.PositioningDatabase __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Offline.Database.PositioningDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Height;
		}
#pragma warning restore 0169

		// Dynamic methods can't override virtual/interface methods in Java
		public virtual unsafe double Height {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='PositioningDatabase']/method[@name='getHeight' and count(parameter)=0]"
			[Register ("getHeight", "()D", "GetGetHeightHandler")] get {
				// The id string is the Java method name followed by its signature; "()D" means no
				// parameters and a double result. The argument pointer is null because nothing is
				// passed.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getHeight.()D", this, null);
			}
		}

		/// <summary>
		/// Caches the delegate for getWidth, created on first request.
		/// </summary>
		static Delegate cb_getWidth;
#pragma warning disable 0169
		static Delegate GetGetWidthHandler ()
		{
			if (cb_getWidth == null)
				cb_getWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetWidth);
			return cb_getWidth;
		}

		/// <summary>
		/// Java reaches a managed Width override through this callback. The double goes back
		/// unchanged.
		/// </summary>
		static double n_GetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Positioning.Realtime.Offline.Database.PositioningDatabase __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Offline.Database.PositioningDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Width;
		}
#pragma warning restore 0169

		// Dynamic methods can't override virtual/interface methods in Java
		public virtual unsafe double Width {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='PositioningDatabase']/method[@name='getWidth' and count(parameter)=0]"
			[Register ("getWidth", "()D", "GetGetWidthHandler")] get {
				// Calls getWidth virtually and returns the Java double directly.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getWidth.()D", this, null);
			}
		}

		/// <summary>
		/// Caches the delegate for the two-double getCoordinate overload.
		/// </summary>
		static Delegate cb_getCoordinate_DD;
#pragma warning disable 0169
		static Delegate GetGetCoordinate_DDHandler ()
		{
			if (cb_getCoordinate_DD == null)
				cb_getCoordinate_DD = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPDD_L) n_GetCoordinate_DD);
			return cb_getCoordinate_DD;
		}

		/// <summary>
		/// The two doubles arrive as values. Only the returned GeoLatLng needs converting, into a
		/// local reference that Java takes as the result.
		/// </summary>
		static IntPtr n_GetCoordinate_DD (IntPtr jnienv, IntPtr native__this, double p0, double p1)
		{
			global::Com.Drateza.Positioning.Realtime.Offline.Database.PositioningDatabase __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Offline.Database.PositioningDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetCoordinate (p0, p1));
		}
#pragma warning restore 0169

		// Dynamic methods can't override virtual/interface methods in Java
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='PositioningDatabase']/method[@name='getCoordinate' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[Register ("getCoordinate", "(DD)Lcom/drateza/geojson/GeoLatLng;", "GetGetCoordinate_DDHandler")]
		public virtual unsafe
		global::Com.Drateza.Geojson.GeoLatLng GetCoordinate (double p0, double p1)
		{
			const string __id = "getCoordinate.(DD)Lcom/drateza/geojson/GeoLatLng;";
			// Two slots are allocated on the stack, one for each double in the "(DD)" signature.
			// Stack memory suits them because they live only for this call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Slot order must follow the Java parameter order: p0 first, then p1. Swapping the two
			// would hand Java its coordinates in reverse.
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Wraps the returned GeoLatLng and takes ownership of its local reference. No
			// KeepAlive is needed here because both arguments are plain doubles.
			return global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoLatLng> (__rm.Handle, JniHandleOwnership.TransferLocalRef);

		}

		/// <summary>
		/// Caches the delegate for getSurface(BeaconIdentifier, SurfaceType, double).
		/// </summary>
		static Delegate cb_getSurface_Lcom_drateza_maps_BeaconIdentifier_Lcom_drateza_positioning_realtime_offline_database_SurfaceType_D;
#pragma warning disable 0169
		static Delegate GetGetSurface_Lcom_drateza_maps_BeaconIdentifier_Lcom_drateza_positioning_realtime_offline_database_SurfaceType_DHandler ()
		{
			if (cb_getSurface_Lcom_drateza_maps_BeaconIdentifier_Lcom_drateza_positioning_realtime_offline_database_SurfaceType_D == null)
				cb_getSurface_Lcom_drateza_maps_BeaconIdentifier_Lcom_drateza_positioning_realtime_offline_database_SurfaceType_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLD_L) n_GetSurface_Lcom_drateza_maps_BeaconIdentifier_Lcom_drateza_positioning_realtime_offline_database_SurfaceType_D);
			return cb_getSurface_Lcom_drateza_maps_BeaconIdentifier_Lcom_drateza_positioning_realtime_offline_database_SurfaceType_D;
		}

		/// <summary>
		/// The beacon and surface type come in as JNI handles and are wrapped as managed peers. The
		/// double p2 comes in as a plain value.
		/// </summary>
		static IntPtr n_GetSurface_Lcom_drateza_maps_BeaconIdentifier_Lcom_drateza_positioning_realtime_offline_database_SurfaceType_D (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, double p2)
		{
			global::Com.Drateza.Positioning.Realtime.Offline.Database.PositioningDatabase __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Offline.Database.PositioningDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Maps.BeaconIdentifier p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.BeaconIdentifier> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The surface type is a Java enum constant, so it is wrapped as the matching
			// SurfaceType peer.
			global::Com.Drateza.Positioning.Realtime.Offline.Database.SurfaceType p1 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Offline.Database.SurfaceType> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetSurface (p0, p1, p2));
		}
#pragma warning restore 0169

		// Dynamic methods can't override virtual/interface methods in Java
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='PositioningDatabase']/method[@name='getSurface' and count(parameter)=3 and parameter[1][@type='com.drateza.maps.BeaconIdentifier'] and parameter[2][@type='com.drateza.positioning.realtime.offline.database.SurfaceType'] and parameter[3][@type='double']]"
		[Register ("getSurface", "(Lcom/drateza/maps/BeaconIdentifier;Lcom/drateza/positioning/realtime/offline/database/SurfaceType;D)Lcom/drateza/positioning/realtime/offline/database/SurfaceMetaData;", "GetGetSurface_Lcom_drateza_maps_BeaconIdentifier_Lcom_drateza_positioning_realtime_offline_database_SurfaceType_DHandler")]
		public virtual unsafe
		global::Com.Drateza.Positioning.Realtime.Offline.Database.SurfaceMetaData GetSurface (global::Com.Drateza.Maps.BeaconIdentifier p0, global::Com.Drateza.Positioning.Realtime.Offline.Database.SurfaceType p1, double p2)
		{
			const string __id = "getSurface.(Lcom/drateza/maps/BeaconIdentifier;Lcom/drateza/positioning/realtime/offline/database/SurfaceType;D)Lcom/drateza/positioning/realtime/offline/database/SurfaceMetaData;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Null beacon or surface-type arguments reach Java as null references. Their
				// handling there is up to the Java method.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The third slot takes the double by value, matching the "D" at the end of the
				// parameter list.
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is a SurfaceMetaData peer that owns the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Offline.Database.SurfaceMetaData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);

			} finally {
				// Only the two object arguments are kept alive until the call returns. The double
				// has no Java reference to protect.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Caches the delegate for initialize(SuccessListener).
		/// </summary>
		static Delegate cb_initialize_Lcom_drateza_maps_SuccessListener_;
#pragma warning disable 0169
		static Delegate GetInitialize_Lcom_drateza_maps_SuccessListener_Handler ()
		{
			if (cb_initialize_Lcom_drateza_maps_SuccessListener_ == null)
				cb_initialize_Lcom_drateza_maps_SuccessListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Initialize_Lcom_drateza_maps_SuccessListener_);
			return cb_initialize_Lcom_drateza_maps_SuccessListener_;
		}

		static void n_Initialize_Lcom_drateza_maps_SuccessListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Positioning.Realtime.Offline.Database.PositioningDatabase __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Offline.Database.PositioningDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener Java passes in is wrapped as the managed ISuccessListener interface
			// before the virtual Initialize is called.
			global::Com.Drateza.Maps.ISuccessListener p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.ISuccessListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Initialize (p0);
		}
#pragma warning restore 0169

		// Dynamic methods can't override virtual/interface methods in Java
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='PositioningDatabase']/method[@name='initialize' and count(parameter)=1 and parameter[1][@type='com.drateza.maps.SuccessListener']]"
		[Register ("initialize", "(Lcom/drateza/maps/SuccessListener;)V", "GetInitialize_Lcom_drateza_maps_SuccessListener_Handler")]
		public virtual unsafe
		void Initialize (global::Com.Drateza.Maps.ISuccessListener p0)
		{
			const string __id = "initialize.(Lcom/drateza/maps/SuccessListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The listener must be a Java.Lang.Object; any other implementation of
				// ISuccessListener fails this cast with an InvalidCastException. A null listener
				// reaches Java as a null reference.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// This is a void call, so the result of initialization reaches the caller only
				// through the listener.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Caches the delegate for isBeaconKnown.
		/// </summary>
		static Delegate cb_isBeaconKnown_Lcom_drateza_maps_BeaconIdentifier_;
#pragma warning disable 0169
		static Delegate GetIsBeaconKnown_Lcom_drateza_maps_BeaconIdentifier_Handler ()
		{
			if (cb_isBeaconKnown_Lcom_drateza_maps_BeaconIdentifier_ == null)
				cb_isBeaconKnown_Lcom_drateza_maps_BeaconIdentifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsBeaconKnown_Lcom_drateza_maps_BeaconIdentifier_);
			return cb_isBeaconKnown_Lcom_drateza_maps_BeaconIdentifier_;
		}

		/// <summary>
		/// The callback hands the managed override's bool straight back to Java as the JNI boolean.
		/// </summary>
		static bool n_IsBeaconKnown_Lcom_drateza_maps_BeaconIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Positioning.Realtime.Offline.Database.PositioningDatabase __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Offline.Database.PositioningDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Maps.BeaconIdentifier p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.BeaconIdentifier> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.IsBeaconKnown (p0);
		}
#pragma warning restore 0169

		// Dynamic methods can't override virtual/interface methods in Java
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='PositioningDatabase']/method[@name='isBeaconKnown' and count(parameter)=1 and parameter[1][@type='com.drateza.maps.BeaconIdentifier']]"
		[Register ("isBeaconKnown", "(Lcom/drateza/maps/BeaconIdentifier;)Z", "GetIsBeaconKnown_Lcom_drateza_maps_BeaconIdentifier_Handler")]
		public virtual unsafe
		bool IsBeaconKnown (global::Com.Drateza.Maps.BeaconIdentifier p0)
		{
			const string __id = "isBeaconKnown.(Lcom/drateza/maps/BeaconIdentifier;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The Java boolean result is returned directly. The finally block still keeps p0
				// alive until the call completes.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Caches the delegate for receivedException, one of the two API request delegate
		/// callbacks.
		/// </summary>
		static Delegate cb_receivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetReceivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_Handler ()
		{
			if (cb_receivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_ == null)
				cb_receivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_ReceivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_);
			return cb_receivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_;
		}

		static void n_ReceivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Drateza.Positioning.Realtime.Offline.Database.PositioningDatabase __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Offline.Database.PositioningDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The exception, the request and the untyped third argument are each wrapped without
			// taking ownership of the caller's references.
			global::Com.Drateza.Caching.APIRequestException p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Caching.APIRequestException> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Caching.APIRequest p1 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Caching.APIRequest> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.ReceivedException (p0, p1, p2);
		}
#pragma warning restore 0169

		// Dynamic methods can't override virtual/interface methods in Java
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='PositioningDatabase']/method[@name='receivedException' and count(parameter)=3 and parameter[1][@type='com.drateza.caching.APIRequestException'] and parameter[2][@type='com.drateza.caching.APIRequest'] and parameter[3][@type='java.lang.Object']]"
		[Register ("receivedException", "(Lcom/drateza/caching/APIRequestException;Lcom/drateza/caching/APIRequest;Ljava/lang/Object;)V", "GetReceivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_Handler")]
		public virtual unsafe
		void ReceivedException (global::Com.Drateza.Caching.APIRequestException p0, global::Com.Drateza.Caching.APIRequest p1, global::Java.Lang.Object p2)
		{
			const string __id = "receivedException.(Lcom/drateza/caching/APIRequestException;Lcom/drateza/caching/APIRequest;Ljava/lang/Object;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The exception is cast to Java.Lang.Throwable to get its handle, because it is a
				// Java throwable rather than a plain Object peer.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// All three reference arguments stay alive until Java has used their handles.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Caches the delegate for receivedResponse. Its signature puts a boolean between two
		/// object parameters.
		/// </summary>
		static Delegate cb_receivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetReceivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_Handler ()
		{
			if (cb_receivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_ == null)
				cb_receivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZLL_Z) n_ReceivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_);
			return cb_receivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_;
		}

		/// <summary>
		/// p1 arrives already as a bool and passes straight through. The three object handles are
		/// wrapped as peers.
		/// </summary>
		static bool n_ReceivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Drateza.Positioning.Realtime.Offline.Database.PositioningDatabase __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Offline.Database.PositioningDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Caching.APIRequest p2 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Caching.APIRequest> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p3 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p3, JniHandleOwnership.DoNotTransfer);
			return __this.ReceivedResponse (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		// Dynamic methods can't override virtual/interface methods in Java
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='PositioningDatabase']/method[@name='receivedResponse' and count(parameter)=4 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='boolean'] and parameter[3][@type='com.drateza.caching.APIRequest'] and parameter[4][@type='java.lang.Object']]"
		[Register ("receivedResponse", "(Ljava/lang/Object;ZLcom/drateza/caching/APIRequest;Ljava/lang/Object;)Z", "GetReceivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_Handler")]
		public virtual unsafe
		bool ReceivedResponse (global::Java.Lang.Object p0, bool p1, global::Com.Drateza.Caching.APIRequest p2, global::Java.Lang.Object p3)
		{
			const string __id = "receivedResponse.(Ljava/lang/Object;ZLcom/drateza/caching/APIRequest;Ljava/lang/Object;)Z";
			try {
				// Four slots follow the Java order Object, boolean, APIRequest, Object. The bool
				// therefore goes in slot 1, not at the end.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				// Returns the Java method's boolean result.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// p1 is skipped because a bool holds no Java reference. The three object arguments
				// stay alive until the call returns.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// One table shared by every instance holds the Java class and the method IDs looked up by
		/// the name-and-signature strings above. It is built when the type is first used, and every
		/// call in this class goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/positioning/realtime/offline/database/PositioningDatabase", typeof (PositioningDatabase));
		/// <summary>
		/// Hands this class's member table to the base Java.Lang.Object machinery, so its base
		/// calls resolve against PositioningDatabase and not java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// Reports this class's Java class handle to the base type machinery.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports PositioningDatabase as the managed type tied to _members.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, as GetObject does in the callbacks above when no peer
		/// exists yet. The transfer argument says whether this peer takes ownership of that
		/// reference.
		/// </summary>
		protected PositioningDatabase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
