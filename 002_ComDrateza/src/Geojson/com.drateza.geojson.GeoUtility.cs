/*
 * Static geometry helpers over GeoLatLng points, each forwarding to a static Java method. Each
 * method packs its arguments into a stack array, calls the method by name and JNI signature
 * through _members.StaticMethods, and converts the result. The methods are static and not virtual,
 * so none of them has a callback and a managed subclass cannot override them. Two constants are
 * copied into C# as const values, so reading them needs no JNI call.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Geojson {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoUtility']"
	[global::Android.Runtime.Register ("com/drateza/geojson/GeoUtility", DoNotGenerateAcw=true)]
	public class GeoUtility : global::Java.Lang.Object {
		/// <summary>
		/// Register ties this to the Java field EARTH_R, but as a C# const the value is built into
		/// each caller, so reading it never calls into Java.
		/// </summary>
		[Register ("EARTH_R")]
		public const double EarthR = 6378137.0;

		/// <summary>
		/// Equals 180 divided by π, so multiplying an angle in radians by it gives degrees; for
		/// example, π/2 times this value is 90.
		/// </summary>
		[Register ("M_180_PI")]
		public const double M180Pi = 57.29577951308232;

		/// <summary>
		/// Reads the JNI class handle held by _members, so the class lookup happens once.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "required by contract.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// All static calls below resolve their method IDs through this _members instance.
			get { return _members; }
		}
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "required by contract.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// The class handle the runtime uses when deciding on virtual dispatch for instance
			// calls.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "required by contract.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// The managed type paired with the Java class, used to detect managed subclasses.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer states who owns it.
		/// </summary>
		protected GeoUtility (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoUtility']/constructor[@name='GeoUtility' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe GeoUtility ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached to this peer.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The constructor has no arguments, so null is passed in place of an argument array.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// The handle is attached before FinishCreateInstance runs the Java constructor, as in
			// the other classes.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoUtility']/method[@name='calculateLength' and count(parameter)=2 and parameter[1][@type='com.drateza.geojson.GeoLatLng'] and parameter[2][@type='com.drateza.geojson.GeoLatLng']]"
		[global::Android.Runtime.Register ("calculateLength", "(Lcom/drateza/geojson/GeoLatLng;Lcom/drateza/geojson/GeoLatLng;)D", "")]
		public static unsafe double CalculateLength (global::Com.Drateza.Geojson.GeoLatLng p0, global::Com.Drateza.Geojson.GeoLatLng p1)
		{
			// Both points are passed as handles, and a null point is sent as IntPtr.Zero.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// A static call, so there is no instance to dispatch on; the double result needs
				// no reference handling.
				var __rm = _members.StaticMethods.InvokeDoubleMethod ("calculateLength.(Lcom/drateza/geojson/GeoLatLng;Lcom/drateza/geojson/GeoLatLng;)D", __args);
				return __rm;
			} finally {
				// Keeps both points alive until the Java call has returned.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoUtility']/method[@name='calculateOffset' and count(parameter)=3 and parameter[1][@type='com.drateza.geojson.GeoLatLng'] and parameter[2][@type='double'] and parameter[3][@type='double']]"
		[global::Android.Runtime.Register ("calculateOffset", "(Lcom/drateza/geojson/GeoLatLng;DD)Lcom/drateza/geojson/GeoLatLng;", "")]
		public static unsafe global::Com.Drateza.Geojson.GeoLatLng CalculateOffset (global::Com.Drateza.Geojson.GeoLatLng p0, double p1, double p2)
		{
			// One GeoLatLng followed by two doubles, in the order the Java signature declares.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("calculateOffset.(Lcom/drateza/geojson/GeoLatLng;DD)Lcom/drateza/geojson/GeoLatLng;", __args);
				// The returned point is resolved to a managed GeoLatLng, taking ownership of the
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoLatLng> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only p0 carries a Java reference; the doubles need no keeping alive.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoUtility']/method[@name='createPolygon' and count(parameter)=4 and parameter[1][@type='com.drateza.geojson.GeoLatLng'] and parameter[2][@type='double'] and parameter[3][@type='double'] and parameter[4][@type='double']]"
		[global::Android.Runtime.Register ("createPolygon", "(Lcom/drateza/geojson/GeoLatLng;DDD)Lcom/drateza/geojson/GeoPolygon;", "")]
		public static unsafe global::Com.Drateza.Geojson.GeoPolygon CreatePolygon (global::Com.Drateza.Geojson.GeoLatLng p0, double p1, double p2, double p3)
		{
			// Four slots: the GeoLatLng handle, then three doubles in signature order.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createPolygon.(Lcom/drateza/geojson/GeoLatLng;DDD)Lcom/drateza/geojson/GeoPolygon;", __args);
				// The Java method returns a GeoPolygon reference, which is resolved to its managed
				// peer and owned by it.
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoPolygon> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoUtility']/method[@name='isAngleBetween' and count(parameter)=3 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='double']]"
		[global::Android.Runtime.Register ("isAngleBetween", "(DDD)Z", "")]
		public static unsafe bool IsAngleBetween (double p0, double p1, double p2)
		{
			// All three arguments and the result are primitives, so this method needs no
			// try/finally or KeepAlive.
			const string __id = "isAngleBetween.(DDD)Z";

			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			// The Java boolean result is returned directly as a C# bool.
			var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoUtility']/method[@name='linesIntersect' and count(parameter)=4 and parameter[1][@type='com.drateza.geojson.GeoLatLng'] and parameter[2][@type='com.drateza.geojson.GeoLatLng'] and parameter[3][@type='com.drateza.geojson.GeoLatLng'] and parameter[4][@type='com.drateza.geojson.GeoLatLng']]"
		[global::Android.Runtime.Register ("linesIntersect", "(Lcom/drateza/geojson/GeoLatLng;Lcom/drateza/geojson/GeoLatLng;Lcom/drateza/geojson/GeoLatLng;Lcom/drateza/geojson/GeoLatLng;)Z", "")]
		public static unsafe bool LinesIntersect (global::Com.Drateza.Geojson.GeoLatLng p0, global::Com.Drateza.Geojson.GeoLatLng p1, global::Com.Drateza.Geojson.GeoLatLng p2, global::Com.Drateza.Geojson.GeoLatLng p3)
		{
			// Four point handles are passed in signature order, and a null point is sent as
			// IntPtr.Zero.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new global::Java.Interop.JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("linesIntersect.(Lcom/drateza/geojson/GeoLatLng;Lcom/drateza/geojson/GeoLatLng;Lcom/drateza/geojson/GeoLatLng;Lcom/drateza/geojson/GeoLatLng;)Z", __args);
				return __rm;
			} finally {
				// Keeps all four points alive until the Java call has returned.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoUtility']/method[@name='normalizeAngle' and count(parameter)=1 and parameter[1][@type='double']]"
		[global::Android.Runtime.Register ("normalizeAngle", "(D)D", "")]
		public static unsafe double NormalizeAngle (double p0)
		{
			// A single double goes in and a double comes out, so no references are created.
			const string __id = "normalizeAngle.(D)D";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeDoubleMethod (__id, __args);
			return __rm;
		}

		/// <summary>
		/// Binds the Java class name to this managed type for the static method lookups and
		/// class_ref.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/geojson/GeoUtility", typeof (GeoUtility));
	}
}
