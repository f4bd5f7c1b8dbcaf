/*
 * Wraps the Java enum SurfaceType, which has two constants, Density and Rssi. Each constant is
 * read from its Java static field on every access, and ValueOf and Values call the enum's static
 * methods. The class is sealed and its only constructor is internal, so every instance wraps a
 * Java enum constant. PositioningDatabase.GetSurface takes these values as its surface-type
 * argument.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Positioning.Realtime.Offline.Database
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='SurfaceType']"
	[global::Android.Runtime.Register ("com/drateza/positioning/realtime/offline/database/SurfaceType", DoNotGenerateAcw=true)]
	public sealed partial class SurfaceType : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='SurfaceType']/field[@name='Density']"
		[Register ("Density")]
		public static global::Com.Drateza.Positioning.Realtime.Offline.Database.SurfaceType Density {
			// Each access reads the Java static field again through JNI and wraps the result,
			// taking ownership of the returned local reference.
			get { return global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Offline.Database.SurfaceType> (_members.StaticFields.GetObjectValue ("Density.Lcom/drateza/positioning/realtime/offline/database/SurfaceType;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='SurfaceType']/field[@name='Rssi']"
		[Register ("Rssi")]
		public static global::Com.Drateza.Positioning.Realtime.Offline.Database.SurfaceType Rssi {
			// Reads the Rssi constant the same way, with a fresh JNI lookup on every access.
			get { return global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Offline.Database.SurfaceType> (_members.StaticFields.GetObjectValue ("Rssi.Lcom/drateza/positioning/realtime/offline/database/SurfaceType;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// The Java class handle comes from the shared member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='SurfaceType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/drateza/positioning/realtime/offline/database/SurfaceType;", "")]
		public static unsafe global::Com.Drateza.Positioning.Realtime.Offline.Database.SurfaceType ValueOf (string p0)
		{
			// Creates a Java string as a local reference. The finally block deletes it whether or
			// not valueOf throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java's enum valueOf needs an exact, case-sensitive constant name, such as
				// "Density". An unknown name makes Java throw IllegalArgumentException.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/drateza/positioning/realtime/offline/database/SurfaceType;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Offline.Database.SurfaceType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='SurfaceType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/drateza/positioning/realtime/offline/database/SurfaceType;", "")]
		public static unsafe global::Com.Drateza.Positioning.Realtime.Offline.Database.SurfaceType[] Values ()
		{
			// values() returns a new Java array. GetArray copies it into a managed SurfaceType[]
			// and takes ownership of the array's local reference.
			return (global::Com.Drateza.Positioning.Realtime.Offline.Database.SurfaceType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/drateza/positioning/realtime/offline/database/SurfaceType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Drateza.Positioning.Realtime.Offline.Database.SurfaceType));
		}

		/// <summary>
		/// One table of the enum's static fields and methods, shared by all the members above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/positioning/realtime/offline/database/SurfaceType", typeof (SurfaceType));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so only the runtime and this assembly wrap Java constants; no new Java value
		/// can be created from managed code.
		/// </summary>
		internal SurfaceType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
