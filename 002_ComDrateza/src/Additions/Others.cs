using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Caching {
	/// <summary>
	/// Like the other bindings here, this only wraps instances created in Java, because the only
	/// constructor is protected.
	/// </summary>
	[global::Android.Runtime.Register ("com/drateza/caching/APIRequest", DoNotGenerateAcw=true)]
	public class APIRequest : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/caching/APIRequest", typeof (APIRequest));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected APIRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// Java.Lang.Exception is itself a System.Exception, so this type can be caught by managed
	/// catch blocks.
	/// </summary>
	[global::Android.Runtime.Register ("com/drateza/caching/APIRequestException", DoNotGenerateAcw=true)]
	public class APIRequestException : global::Java.Lang.Exception {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/caching/APIRequestException", typeof (APIRequestException));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected APIRequestException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Com.Drateza.Routing {
	[global::Android.Runtime.Register ("com/drateza/routing/NavigationCostModifier", DoNotGenerateAcw=true)]
	public class NavigationCostModifier : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/routing/NavigationCostModifier", typeof (NavigationCostModifier));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected NavigationCostModifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// No members are bound, so this type can be held and passed around but not called from managed
	/// code.
	/// </summary>
	[global::Android.Runtime.Register ("com/drateza/routing/DratezaRoutingManager", DoNotGenerateAcw=true)]
	public class DratezaRoutingManager : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/routing/DratezaRoutingManager", typeof (DratezaRoutingManager));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected DratezaRoutingManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Com.Drateza.Positioning {
	/// <summary>
	/// This class shares its name with Com.Drateza.Positioning.Realtime.Offline.DratezaPositioner,
	/// but the two map to different Java classes. Code that uses both must qualify the name.
	/// </summary>
	[global::Android.Runtime.Register ("com/drateza/positioning/DratezaPositioner", DoNotGenerateAcw=true)]
	public abstract class DratezaPositioner : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/positioning/DratezaPositioner", typeof (DratezaPositioner));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected DratezaPositioner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Concrete subclasses must implement both OnStart and OnStop. The Register attribute ties
		/// each method to a Java method with no arguments and a void return.
		/// </summary>
		[Register ("onStart", "()V", "")]
		public abstract void OnStart ();

		[Register ("onStop", "()V", "")]
		public abstract void OnStop ();
	}
}

namespace Com.Drateza.Positioning.Realtime {
	[global::Android.Runtime.Register ("com/drateza/positioning/realtime/DratezaPositioningEngine", DoNotGenerateAcw=true)]
	public class DratezaPositioningEngine : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/positioning/realtime/DratezaPositioningEngine", typeof (DratezaPositioningEngine));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected DratezaPositioningEngine (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Com.Drateza.Positioning.Realtime.Offline {
	/// <summary>
	/// Maps to the offline Java class, not com/drateza/positioning/DratezaPositioner; the two
	/// classes are unrelated even though the names match.
	/// </summary>
	[global::Android.Runtime.Register ("com/drateza/positioning/realtime/offline/DratezaPositioner", DoNotGenerateAcw=true)]
	public abstract class DratezaPositioner : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/positioning/realtime/offline/DratezaPositioner", typeof (DratezaPositioner));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected DratezaPositioner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Same contract as the other DratezaPositioner: both lifecycle methods must be
		/// implemented.
		/// </summary>
		[Register ("onStart", "()V", "")]
		public abstract void OnStart ();

		[Register ("onStop", "()V", "")]
		public abstract void OnStop ();
	}
}

namespace Com.Drateza.I18n {
	[global::Android.Runtime.Register ("com/drateza/i18n/DratezaI18N", DoNotGenerateAcw=true)]
	public class DratezaI18N : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/i18n/DratezaI18N", typeof (DratezaI18N));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected DratezaI18N (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Com.Drateza.Geojson {
	/// <summary>
	/// Only the peer plumbing is bound; polygon data is reached through the Java object alone.
	/// </summary>
	[global::Android.Runtime.Register ("com/drateza/geojson/GeoPolygon", DoNotGenerateAcw=true)]
	public class GeoPolygon : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/geojson/GeoPolygon", typeof (GeoPolygon));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected GeoPolygon (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
