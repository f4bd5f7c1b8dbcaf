using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Maps {
	[global::Android.Runtime.Register ("com/drateza/maps/FloorPosition", DoNotGenerateAcw=true)]
	public class FloorPosition : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/FloorPosition", typeof (FloorPosition));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected FloorPosition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/drateza/maps/DratezaEntity", DoNotGenerateAcw=true)]
	public class DratezaEntity : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/DratezaEntity", typeof (DratezaEntity));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected DratezaEntity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/drateza/maps/DratezaEntitySubType", DoNotGenerateAcw=true)]
	public class DratezaEntitySubType : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/DratezaEntitySubType", typeof (DratezaEntitySubType));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected DratezaEntitySubType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/drateza/maps/DratezaBeacon", DoNotGenerateAcw=true)]
	public class DratezaBeacon : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/DratezaBeacon", typeof (DratezaBeacon));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected DratezaBeacon (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/drateza/maps/BeaconIdentifier", DoNotGenerateAcw=true)]
	public class BeaconIdentifier : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/BeaconIdentifier", typeof (BeaconIdentifier));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected BeaconIdentifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/drateza/maps/DratezaBuilding", DoNotGenerateAcw=true)]
	public class DratezaBuilding : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/DratezaBuilding", typeof (DratezaBuilding));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected DratezaBuilding (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/drateza/maps/DratezaFloor", DoNotGenerateAcw=true)]
	public class DratezaFloor : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/DratezaFloor", typeof (DratezaFloor));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected DratezaFloor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/drateza/maps/DratezaFontFamily", DoNotGenerateAcw=true)]
	public class DratezaFontFamily : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/DratezaFontFamily", typeof (DratezaFontFamily));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected DratezaFontFamily (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/drateza/maps/DratezaTileStyle", DoNotGenerateAcw=true)]
	public class DratezaTileStyle : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/DratezaTileStyle", typeof (DratezaTileStyle));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected DratezaTileStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/drateza/maps/DratezaTileProvider", DoNotGenerateAcw=true)]
	public class DratezaTileProvider : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/DratezaTileProvider", typeof (DratezaTileProvider));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected DratezaTileProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/drateza/maps/DratezaTileManifest", DoNotGenerateAcw=true)]
	public class DratezaTileManifest : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/DratezaTileManifest", typeof (DratezaTileManifest));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected DratezaTileManifest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/drateza/maps/DratezaDataObject", DoNotGenerateAcw=true)]
	public class DratezaDataObject : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/DratezaDataObject", typeof (DratezaDataObject));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected DratezaDataObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/drateza/maps/DratezaFeatureObject", DoNotGenerateAcw=true)]
	public class DratezaFeatureObject : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/DratezaFeatureObject", typeof (DratezaFeatureObject));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected DratezaFeatureObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/drateza/maps/DratezaTileStyleRule", DoNotGenerateAcw=true)]
	public class DratezaTileStyleRule : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/DratezaTileStyleRule", typeof (DratezaTileStyleRule));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected DratezaTileStyleRule (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Com.Drateza.Maps.Dataproviders {
	[global::Android.Runtime.Register ("com/drateza/maps/dataproviders/MapDataProvider", DoNotGenerateAcw=true)]
	public abstract class MapDataProvider : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/dataproviders/MapDataProvider", typeof (MapDataProvider));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected MapDataProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		[Register ("handleData", "(Ljava/lang/Object;)V", "")]
		protected abstract void HandleData (global::Java.Lang.Object p0);
	}
}
