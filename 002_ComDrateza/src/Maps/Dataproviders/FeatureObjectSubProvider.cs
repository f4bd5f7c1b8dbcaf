/*
 * Wraps a Java sub-provider built on a MapDataProvider and lets C# read its spatial dictionary and
 * full object list, find the object nearest a point, and list objects for a shape.
 * BeaconsDataProvider.Beacons hands out instances of this type. Every call is routed through the
 * static _members table by JNI signature. List results are wrapped as an IList over the Java list,
 * and other results as peer objects. For each overridable member, a cached delegate getter and a
 * static n_ callback let Java reach a managed override, converting handles in and out.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Maps.Dataproviders {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.maps.dataproviders']/class[@name='FeatureObjectSubProvider']"
	[global::Android.Runtime.Register ("com/drateza/maps/dataproviders/FeatureObjectSubProvider", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.drateza.maps.DratezaDataObject"})]
	public class FeatureObjectSubProvider : global::Java.Lang.Object {

		// Peer for a Java class generic over T extends DratezaDataObject. The binding drops T, so
		// lookups return Java.Lang.Object or an untyped IList. Callers must convert results
		// themselves, for example with JavaCast.
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this class's table makes base members resolve against this Java class
			// rather than java.lang.Object.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType name the exact bound class, so the runtime can tell
			// it apart from managed subclasses.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Runtime wrapping path for an existing Java reference; transfer states whether the
		// reference becomes owned by this peer.
		protected FeatureObjectSubProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.maps.dataproviders']/class[@name='FeatureObjectSubProvider']/constructor[@name='FeatureObjectSubProvider' and count(parameter)=1 and parameter[1][@type='com.drateza.maps.dataproviders.MapDataProvider']]"
		[Register (".ctor", "(Lcom/drateza/maps/dataproviders/MapDataProvider;)V", "")]
		public unsafe FeatureObjectSubProvider (global::Com.Drateza.Maps.Dataproviders.MapDataProvider p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java instance is already bound to this peer, so no second Java
			// object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 reaches the Java constructor as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The runtime type is passed so that a managed subclass gets a matching Java
				// object. The new local reference is bound to this peer before
				// FinishCreateInstance completes construction.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/drateza/maps/dataproviders/MapDataProvider;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/drateza/maps/dataproviders/MapDataProvider;)V", this, __args);
			} finally {
					// Holds p0 alive until the JNI constructor call has used its handle.
					GC.KeepAlive (p0);
			}
		}

		static Delegate cb_getDictionary;
#pragma warning disable 0169
		// Built on first request and cached in cb_getDictionary; the runtime finds it through the
		// name given in the Register attribute on Dictionary.
		static Delegate GetGetDictionaryHandler ()
		{
			if (cb_getDictionary == null)
				cb_getDictionary = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDictionary);
			return cb_getDictionary;
		}

		static IntPtr n_GetDictionary (IntPtr jnienv, IntPtr native__this)
		{
			// Java's this is borrowed (DoNotTransfer); the dictionary, possibly from a managed
			// override, goes back as a fresh local reference.
			global::Com.Drateza.Maps.Dataproviders.FeatureObjectSubProvider __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.Dataproviders.FeatureObjectSubProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle ( __this.Dictionary);
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Drateza.Geojson.GeoSpatialDictionary Dictionary {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps.dataproviders']/class[@name='FeatureObjectSubProvider']/method[@name='getDictionary' and count(parameter)=0]"
			[Register ("getDictionary", "()Lcom/drateza/geojson/GeoSpatialDictionary;", "GetGetDictionaryHandler")]
			get {
				const string __id = "getDictionary.()Lcom/drateza/geojson/GeoSpatialDictionary;";
			
				// No-argument virtual call; the returned local reference is handed to the wrapper,
				// and a Java null becomes null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoSpatialDictionary> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getObjects;
#pragma warning disable 0169
		static Delegate GetGetObjectsHandler ()
		{
			if (cb_getObjects == null)
				cb_getObjects = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetObjects);
			return cb_getObjects;
		}

		static IntPtr n_GetObjects (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.Dataproviders.FeatureObjectSubProvider __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.Dataproviders.FeatureObjectSubProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList.ToLocalJniHandle turns the IList returned by Objects, which may be a
			// managed override, into a Java list reference for the caller.
			return JavaList.ToLocalJniHandle ( __this.Objects);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.IList Objects {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps.dataproviders']/class[@name='FeatureObjectSubProvider']/method[@name='getObjects' and count(parameter)=0]"
			[Register ("getObjects", "()Ljava/util/List;", "GetGetObjectsHandler")]
			get {
				const string __id = "getObjects.()Ljava/util/List;";
			
				// JavaList.FromJniHandle takes over the local reference and wraps the
				// java.util.List, and the cast exposes it as a nongeneric IList.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (global::System.Collections.IList) global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getNearest_Lcom_drateza_geojson_GeoLatLng_D;
#pragma warning disable 0169
		static Delegate GetGetNearest_Lcom_drateza_geojson_GeoLatLng_DHandler ()
		{
			// Uses the _JniMarshal_PPLD_L shape to match getNearest's signature: env, this, one
			// object handle, one double, and an object return.
			if (cb_getNearest_Lcom_drateza_geojson_GeoLatLng_D == null)
				cb_getNearest_Lcom_drateza_geojson_GeoLatLng_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLD_L) n_GetNearest_Lcom_drateza_geojson_GeoLatLng_D);
			return cb_getNearest_Lcom_drateza_geojson_GeoLatLng_D;
		}

		static IntPtr n_GetNearest_Lcom_drateza_geojson_GeoLatLng_D (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1)
		{
			global::Com.Drateza.Maps.Dataproviders.FeatureObjectSubProvider __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.Dataproviders.FeatureObjectSubProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The point handle is borrowed and wrapped; the double p1 arrives by value and is
			// passed to GetNearest as is.
			global::Com.Drateza.Geojson.GeoLatLng p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoLatLng> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle ( __this.GetNearest (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps.dataproviders']/class[@name='FeatureObjectSubProvider']/method[@name='getNearest' and count(parameter)=2 and parameter[1][@type='com.drateza.geojson.GeoLatLng'] and parameter[2][@type='double']]"
		[Register ("getNearest", "(Lcom/drateza/geojson/GeoLatLng;D)Lcom/drateza/maps/DratezaDataObject;", "GetGetNearest_Lcom_drateza_geojson_GeoLatLng_DHandler")]
		public virtual unsafe global::Java.Lang.Object GetNearest (global::Com.Drateza.Geojson.GeoLatLng p0, double p1)
		{
			// The point and the double go to Java unchanged, and a null point is sent as Java
			// null. Java declares the result as DratezaDataObject, but it is exposed as
			// Java.Lang.Object because T is dropped.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				// The signature string must match the Java method exactly, including its return
				// type, or the JNI method ID lookup fails.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getNearest.(Lcom/drateza/geojson/GeoLatLng;D)Lcom/drateza/maps/DratezaDataObject;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_getObjects_Lcom_drateza_geojson_GeoShape_D;
#pragma warning disable 0169
		// Kept apart from cb_getObjects because getObjects is overloaded; this cache serves the
		// overload that takes a shape and a double.
		static Delegate GetGetObjects_Lcom_drateza_geojson_GeoShape_DHandler ()
		{
			if (cb_getObjects_Lcom_drateza_geojson_GeoShape_D == null)
				cb_getObjects_Lcom_drateza_geojson_GeoShape_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLD_L) n_GetObjects_Lcom_drateza_geojson_GeoShape_D);
			return cb_getObjects_Lcom_drateza_geojson_GeoShape_D;
		}

		static IntPtr n_GetObjects_Lcom_drateza_geojson_GeoShape_D (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1)
		{
			global::Com.Drateza.Maps.Dataproviders.FeatureObjectSubProvider __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.Dataproviders.FeatureObjectSubProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Drateza.Geojson.GeoShape p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoShape> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The borrowed shape and the double go to the GetObjects overload, and its IList
			// result is turned into a Java list reference.
			return JavaList.ToLocalJniHandle ( __this.GetObjects (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps.dataproviders']/class[@name='FeatureObjectSubProvider']/method[@name='getObjects' and count(parameter)=2 and parameter[1][@type='com.drateza.geojson.GeoShape'] and parameter[2][@type='double']]"
		[Register ("getObjects", "(Lcom/drateza/geojson/GeoShape;D)Ljava/util/List;", "GetGetObjects_Lcom_drateza_geojson_GeoShape_DHandler")]
		public virtual unsafe global::System.Collections.IList GetObjects (global::Com.Drateza.Geojson.GeoShape p0, double p1)
		{
			// Sends the shape (null as Java null) and the double p1 to Java getObjects(GeoShape,
			// double), then wraps the returned list as an IList.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getObjects.(Lcom/drateza/geojson/GeoShape;D)Ljava/util/List;", this, __args);
				return (global::System.Collections.IList) global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			// Keeps p0's peer alive through the JNI call.
			global::System.GC.KeepAlive (p0);
			}
		}

		// Table keyed by the Java class name; it is shared by every member above and by class_ref.
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/dataproviders/FeatureObjectSubProvider", typeof (FeatureObjectSubProvider));
	}
}
