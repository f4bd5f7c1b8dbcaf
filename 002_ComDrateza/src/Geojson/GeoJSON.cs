/*
 * Exposes the static Java methods of com/drateza/geojson/GeoJSON to .NET through JNI. Each wrapper
 * puts its single argument into a stack-allocated argument array and calls the Java static method
 * by its name-and-signature key on the shared _members table. It then wraps the returned local
 * reference as a managed peer. Two methods go from JSON to geometry (a JSONObject to a GeoShape, a
 * JSONArray to a GeoLatLng), and SerializePoint goes the other way, from a GeoLatLng to a
 * JSONArray.
 */
using System;

using Android.Runtime;
using Java.Interop;

using Org.Json;

namespace Com.Drateza.Geojson {
	
	[global::Android.Runtime.RegisterAttribute ("com/drateza/geojson/GeoJSON", DoNotGenerateAcw=true)]
	public partial class GeoJSON : Java.Lang.Object {
		
		/// <summary>
		/// JNI class handle for com/drateza/geojson/GeoJSON. It is read from the shared
		/// peer-member table, so the class is looked up once per type.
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
		/// Wraps a Java reference that already exists; transfer decides whether this peer takes
		/// ownership of that reference.
		/// </summary>
		protected GeoJSON (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		
		/// <summary>
		/// Binding table for this class: every constructor and method call below is looked up
		/// through it by a "name.signature" key, which must match the Java declaration exactly or
		/// the lookup fails when called.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/geojson/GeoJSON", typeof (GeoJSON));
		
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe GeoJSON () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means this peer is being bound to an existing Java
			// object, so a second Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;
			

			// Allocation, handle binding and constructor call run in this order, so for a managed
			// subclass the peer is bound before the Java constructor runs in FinishCreateInstance;
			// TransferLocalRef lets the peer take over the allocation's local reference.
			JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		
		[global::Android.Runtime.RegisterAttribute ("parseGeometry", "(Lorg/json/JSONObject;)Lcom/drateza/geojson/GeoShape;", "")]
		public static unsafe GeoShape ParseGeometry (global::Org.Json.JSONObject p0)
		{
			try {
				// One slot for the single argument; a null p0 is sent as a Java null reference
				// (IntPtr.Zero).
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("parseGeometry.(Lorg/json/JSONObject;)Lcom/drateza/geojson/GeoShape;", __args);
				// The peer takes ownership of the returned local reference, and GetObject yields
				// null when the Java method returns null.
				return global::Java.Lang.Object.GetObject<GeoShape> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed argument reachable until the JNI call returns, so its Java
				// handle is not released mid-call.
				global::System.GC.KeepAlive (p0);
			}
		}
		
		[global::Android.Runtime.RegisterAttribute ("parsePoint", "(Lorg/json/JSONArray;)Lcom/drateza/geojson/GeoLatLng;", "")]
		public static unsafe GeoLatLng ParsePoint (global::Org.Json.JSONArray p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("parsePoint.(Lorg/json/JSONArray;)Lcom/drateza/geojson/GeoLatLng;", __args);
				return global::Java.Lang.Object.GetObject<GeoLatLng> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}
		
		[global::Android.Runtime.RegisterAttribute ("serializePoint", "(Lcom/drateza/geojson/GeoLatLng;)Lorg/json/JSONArray;", "")]
		public static unsafe global::Org.Json.JSONArray SerializePoint (GeoLatLng p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// GeoLatLng is itself a Java peer, so its Handle is read without a cast.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("serializePoint.(Lcom/drateza/geojson/GeoLatLng;)Lorg/json/JSONArray;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}
		
	}
}
