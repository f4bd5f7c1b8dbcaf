using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Maps {
	/// <summary>
	/// No Java callable wrapper is produced, and the only constructor is protected. This type can
	/// therefore only wrap FloorPosition instances created on the Java side.
	/// </summary>
	[global::Android.Runtime.Register ("com/drateza/maps/FloorPosition", DoNotGenerateAcw=true)]
	public class FloorPosition : global::Java.Lang.Object {
		/// <summary>
		/// Each bound class keeps its own peer members, so nonvirtual calls resolve on this exact
		/// Java class and not on a base or subclass.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/FloorPosition", typeof (FloorPosition));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// binding stands for. Both must describe the same class as _members.
		/// </summary>
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected FloorPosition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// Inherits Id, Name and Geometry from DratezaFeatureObject. Its own _members hides the base
	/// one, so those inherited getters still resolve against DratezaFeatureObject.
	/// </summary>
	[global::Android.Runtime.Register ("com/drateza/maps/DratezaEntity", DoNotGenerateAcw=true)]
	public class DratezaEntity : global::Com.Drateza.Maps.DratezaFeatureObject {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/DratezaEntity", typeof (DratezaEntity));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected DratezaEntity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaEntity']/method[@name='getBaseType' and count(parameter)=0]"
		public unsafe string BaseType {
			// The Java name and JNI signature here must agree with __id below. A mismatch builds
			// fine and only fails when the property is first read.
			[Register ("getBaseType", "()Ljava/lang/String;", "")]
			get {
				// __id has the form "name.signature". Here () means no parameters, and
				// Ljava/lang/String; means the method returns a string.
				const string __id = "getBaseType.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetString releases the local reference it is given. A null result from Java is
				// returned as null, even though the property type does not say so.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaEntity']/method[@name='getCenter' and count(parameter)=0]"
		public unsafe global::Com.Drateza.Geojson.GeoLatLng Center {
			[Register ("getCenter", "()Lcom/drateza/geojson/GeoLatLng;", "")]
			get {
				const string __id = "getCenter.()Lcom/drateza/geojson/GeoLatLng;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetObject wraps the returned reference as GeoLatLng and takes over the local
				// reference; a null handle yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoLatLng> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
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

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaBeacon']/method[@name='getBeaconCode' and count(parameter)=0]"
		public unsafe string BeaconCode {
			[Register ("getBeaconCode", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getBeaconCode.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaBeacon']/method[@name='getFloor' and count(parameter)=0]"
		public unsafe int Floor {
			[Register ("getFloor", "()I", "")]
			get {
				const string __id = "getFloor.()I";
				// A primitive comes back by value, so unlike the object getters there is no local
				// reference to release.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaBeacon']/method[@name='getCoordinates' and count(parameter)=0]"
		public unsafe global::Com.Drateza.Geojson.GeoLatLng Coordinates {
			// Same pattern as DratezaEntity.Center: the Java object is wrapped and the local
			// reference is handed to GetObject.
			[Register ("getCoordinates", "()Lcom/drateza/geojson/GeoLatLng;", "")]
			get {
				const string __id = "getCoordinates.()Lcom/drateza/geojson/GeoLatLng;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoLatLng> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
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

	/// <summary>
	/// Base class of DratezaEntity. Its getters call this class's own Java methods nonvirtually,
	/// through this class's _members.
	/// </summary>
	[global::Android.Runtime.Register ("com/drateza/maps/DratezaFeatureObject", DoNotGenerateAcw=true)]
	public class DratezaFeatureObject : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/DratezaFeatureObject", typeof (DratezaFeatureObject));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected DratezaFeatureObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaFeatureObject']/method[@name='getId' and count(parameter)=0]"
		public unsafe string Id {
			[Register ("getId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaFeatureObject']/method[@name='getName' and count(parameter)=0]"
		public unsafe string Name {
			[Register ("getName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaFeatureObject']/method[@name='getGeometry' and count(parameter)=0]"
		public unsafe global::Com.Drateza.Geojson.GeoShape Geometry {
			[Register ("getGeometry", "()Lcom/drateza/geojson/GeoShape;", "")]
			get {
				const string __id = "getGeometry.()Lcom/drateza/geojson/GeoShape;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The declared type is GeoShape; the wrapper is created as GeoShape even when the
				// Java object is a more specific shape.
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoShape> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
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
	/// <summary>
	/// Abstract binding: managed code can only use it through a subclass that supplies HandleData.
	/// </summary>
	[global::Android.Runtime.Register ("com/drateza/maps/dataproviders/MapDataProvider", DoNotGenerateAcw=true)]
	public abstract class MapDataProvider : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/dataproviders/MapDataProvider", typeof (MapDataProvider));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected MapDataProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// p0 arrives as an untyped Java object, so any cast to a concrete type is the
		/// implementer's responsibility.
		/// </summary>
		[Register ("handleData", "(Ljava/lang/Object;)V", "")]
		protected abstract void HandleData (global::Java.Lang.Object p0);
	}
}
