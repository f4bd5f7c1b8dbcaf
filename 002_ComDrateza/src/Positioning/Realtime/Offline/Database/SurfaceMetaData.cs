/*
 * Wraps the Java SurfaceMetaData class so managed code can read its image surface. The only
 * constructor wraps an existing Java reference, so instances come from Java, for example as the
 * result of PositioningDatabase.GetSurface. ImageSurface calls Java virtually. n_GetImageSurface
 * is the path back for a managed subclass that overrides the property.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Positioning.Realtime.Offline.Database
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='SurfaceMetaData']"
	[global::Android.Runtime.Register ("com/drateza/positioning/realtime/offline/database/SurfaceMetaData", DoNotGenerateAcw=true)]
	public partial class SurfaceMetaData : global::Java.Lang.Object {

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		/// <summary>
		/// Caches the getImageSurface delegate, created on first request and reused afterwards.
		/// </summary>
		static Delegate cb_getImageSurface;
#pragma warning disable 0169
		static Delegate GetGetImageSurfaceHandler ()
		{
			if (cb_getImageSurface == null)
				cb_getImageSurface = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetImageSurface);
			return cb_getImageSurface;
		}

		/// <summary>
		/// Wraps the calling Java object without owning its reference, reads the possibly
		/// overridden property and returns a new local reference for Java.
		/// </summary>
		static IntPtr n_GetImageSurface (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Positioning.Realtime.Offline.Database.SurfaceMetaData __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Offline.Database.SurfaceMetaData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ImageSurface);
		}
#pragma warning restore 0169

		// Dynamic methods can't override virtual/interface methods in Java
		public virtual unsafe global::Com.Drateza.Positioning.Realtime.Offline.Database.ImageSurface ImageSurface {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='SurfaceMetaData']/method[@name='getImageSurface' and count(parameter)=0]"
			[Register ("getImageSurface", "()Lcom/drateza/positioning/realtime/offline/database/ImageSurface;", "GetGetImageSurfaceHandler")] get {
				// Each read calls Java again and wraps the result, taking ownership of the
				// returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Offline.Database.ImageSurface> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getImageSurface.()Lcom/drateza/positioning/realtime/offline/database/ImageSurface;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the Java class and the method IDs shared by every SurfaceMetaData instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/positioning/realtime/offline/database/SurfaceMetaData", typeof (SurfaceMetaData));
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
		/// Used by GetObject to wrap a Java reference; transfer decides who owns it.
		/// </summary>
		protected SurfaceMetaData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
