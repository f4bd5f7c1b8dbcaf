/*
 * Wraps a Java object that holds a value of the type parameter T, a GeoShape and a double, and
 * reads them back through the Value, Shape and Floor getters. The public constructor sends all
 * three to the Java constructor. Each getter calls its Java method virtually through _members.
 * Each getter also has a cached delegate and an n_ callback, so Java calls reach managed
 * overrides. Value crosses as untyped Java.Lang.Object.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Geojson {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoSpatialNode']"
	[global::Android.Runtime.Register ("com/drateza/geojson/GeoSpatialNode", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string[] { "T" })]
	public class GeoSpatialNode : global::Java.Lang.Object {

		// Raw JNI class reference for com/drateza/geojson/GeoSpatialNode, resolved through
		// _members.
		internal static IntPtr class_ref {
			// Reads the JNI class handle held by _members, so the class lookup happens once.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "required by contract.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Every call in this class resolves its method IDs through this _members instance.
			get { return _members; }
		}
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "required by contract.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// The class handle the runtime checks to decide whether a call must use virtual
			// dispatch.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "required by contract.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// The managed type paired with the Java class; a peer of another type is treated as a
			// managed subclass.
			get { return _members.ManagedPeerType; }
		}

		// Wraps an existing Java reference without creating a Java object; transfer states who
		// owns that reference.
		protected GeoSpatialNode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoSpatialNode']/constructor[@name='GeoSpatialNode' and count(parameter)=3 and parameter[1][@type='T'] and parameter[2][@type='com.drateza.geojson.GeoShape'] and parameter[3][@type='double']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/Object;Lcom/drateza/geojson/GeoShape;D)V", "")]
		public unsafe GeoSpatialNode (global::Java.Lang.Object p0, global::Com.Drateza.Geojson.GeoShape p1, double p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so no second one is
			// created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// p0 is typed T in Java, so it goes over as a java.lang.Object local reference, which
			// must be deleted once the constructor returns.
			var native_p0 = JNIEnv.ToLocalJniHandle ((global::Java.Lang.Object) p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				// Passing this.GetType() lets a managed subclass get its own Java counterpart
				// class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Object;Lcom/drateza/geojson/GeoShape;D)V", this.GetType (), __args);
				// The handle is attached before FinishCreateInstance runs the Java constructor, so
				// callbacks during construction find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Object;Lcom/drateza/geojson/GeoShape;D)V", this, __args);
			} finally {
				// Deletes the temporary reference for p0 and keeps both object arguments alive
				// until construction has finished.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Cached delegate for Java calls into getFloor, created on first use.
		static Delegate? cb_getFloor;
#pragma warning disable 0169
		static Delegate GetGetFloorHandler ()
		{
			if (cb_getFloor is null)
				cb_getFloor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetFloor);
			return cb_getFloor;
		}

		// Java-to-managed entry for getFloor; a double needs no reference handling and is returned
		// as is.
		static double n_GetFloor (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoSpatialNode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Floor;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoSpatialNode']/method[@name='getFloor' and count(parameter)=0]"
		public virtual unsafe double Floor {
			// Links the getter to the Java getFloor method and its override connector.
			[Register ("getFloor", "()D", "GetGetFloorHandler")]
			get {
				const string __id = "getFloor.()D";
				// Returns a primitive double, so there is no local reference to take over or
				// release.
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				return __rm;
			}
		}

		// Cached delegate for Java calls into getShape, created on first use.
		static Delegate? cb_getShape;
#pragma warning disable 0169
		static Delegate GetGetShapeHandler ()
		{
			if (cb_getShape is null)
				cb_getShape = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetShape);
			return cb_getShape;
		}

		// Java-to-managed entry for getShape; it returns the possibly overridden Shape as a new
		// local reference.
		static IntPtr n_GetShape (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoSpatialNode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Shape);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoSpatialNode']/method[@name='getShape' and count(parameter)=0]"
		public virtual unsafe global::Com.Drateza.Geojson.GeoShape Shape {
			[Register ("getShape", "()Lcom/drateza/geojson/GeoShape;", "GetGetShapeHandler")]
			get {
				const string __id = "getShape.()Lcom/drateza/geojson/GeoShape;";
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, (global::Java.Lang.Object) this, null);
				// Resolves the returned reference to a managed GeoShape and takes ownership of the
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoShape> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Cached delegate for Java calls into getValue, created on first use.
		static Delegate? cb_getValue;
#pragma warning disable 0169
		static Delegate GetGetValueHandler ()
		{
			if (cb_getValue is null)
				cb_getValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetValue);
			return cb_getValue;
		}

		// Java-to-managed entry for getValue; the managed Value goes back to Java as a new local
		// reference.
		static IntPtr n_GetValue (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoSpatialNode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Value);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoSpatialNode']/method[@name='getValue' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Object? Value {
			// The Java getter returns java.lang.Object because T is erased, so callers must cast
			// the result themselves.
			[Register ("getValue", "()Ljava/lang/Object;", "GetGetValueHandler")]
			get {
				const string __id = "getValue.()Ljava/lang/Object;";
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, (global::Java.Lang.Object) this, null);
				// Takes ownership of the returned local reference while resolving it to a managed
				// object.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Binds the Java class name to this managed type for every lookup in this class.
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/geojson/GeoSpatialNode", typeof (GeoSpatialNode));
	}
}
