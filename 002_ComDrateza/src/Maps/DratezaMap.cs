/*
 * Exposes a Java map class to .NET: each bound property and method (the constructor aside)
 * forwards to a Java instance method through JNI and has a matching static n_ callback that lets
 * Java reach a managed override. Calls from .NET build a key from the Java method name and its JNI
 * descriptor, place any arguments in a stack-allocated JniArgumentValue buffer, invoke through the
 * shared static _members table and wrap the local reference that comes back. Calls from Java enter
 * through a delegate that a Get...Handler method creates once and caches in a static cb_ field,
 * look up the managed peer, call the virtual member and return its result as a new local
 * reference. The public constructor allocates the Java object and attaches its handle before the
 * Java constructor body runs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Maps {
	/// <summary>
	/// The string is the JNI name of the Java class this type wraps, and DoNotGenerateAcw=true
	/// stops the build from producing a Java callable wrapper for it, because that Java class
	/// already exists. A managed subclass still gets a wrapper of its own, and that wrapper is
	/// where the Get...Handler methods named in the Register attributes below get their native
	/// methods registered.
	/// </summary>
	[Register ("com/drateza/maps/DratezaMap", DoNotGenerateAcw=true)]
	public class DratezaMap : global::Com.Drateza.Maps.DratezaFeatureObject {
		/// <summary>
		/// Every member below shares this per-type JNI table. It resolves the Java class from the
		/// given name and caches method IDs under the __id keys, so each Java method is looked up
		/// once rather than on every call. The Type argument ties the table to this class, which is
		/// what ThresholdType reports.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/DratezaMap", typeof (DratezaMap));

		/// <summary>
		/// new hides the base class_ref so code that asks this type for its jclass gets
		/// com/drateza/maps/DratezaMap, not the parent class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// The class reference is owned by _members and lives as long as that static table,
				// so callers may use the handle but must not delete it.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Inherited invocation helpers go through this property. Returning this class's table
			// instead of the parent's makes their method lookups resolve against this Java class.
			get { return _members; }
		}

		/// <summary>
		/// Older invocation paths compare against ThresholdClass and ThresholdType to tell a
		/// managed subclass from this binding type. Both must name DratezaMap, or base calls from
		/// subclasses dispatch virtually and recurse.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// ManagedPeerType is the Type passed when _members was built, so this pairs with
			// ThresholdClass above and both name the same class.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java instance that already exists, for
		/// example every map returned through GetObject&lt;DratezaMap&gt;. transfer says whether
		/// the wrapper takes over the given reference. Removing it breaks surfacing Java-created
		/// maps to .NET.
		/// </summary>
		protected DratezaMap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This field caches the marshalling delegate for the Java getBeacons native. It stays null
		/// until a managed subclass's Java wrapper is registered, and after that it is reused so
		/// one delegate instance backs the native method for the life of the process.
		/// </summary>
		static Delegate? cb_getBeacons;
#pragma warning disable 0169
		/// <summary>
		/// The third argument of the Register attribute on Beacons names this method. The runtime
		/// calls it when it registers natives for a managed subclass's Java wrapper, so renaming it
		/// without updating that attribute breaks registration.
		/// </summary>
		static Delegate GetGetBeaconsHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetBeacons so that a managed exception
			// thrown during the callback is passed back to Java instead of unwinding through
			// native frames. _JniMarshal_PP_L spells the native signature: two pointer arguments
			// (JNI env and receiver) and an object-reference return.
			if (cb_getBeacons == null)
				cb_getBeacons = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBeacons);
			return cb_getBeacons;
		}

		/// <summary>
		/// Java reaches this entry point when code on the Java side calls getBeacons on an instance
		/// whose Java class is a managed subclass's wrapper. Calling the virtual property here lets
		/// an override in that subclass supply the answer.
		/// </summary>
		static IntPtr n_GetBeacons (IntPtr jnienv, IntPtr native__this)
		{
			// The receiver and the env belong to the Java caller's frame, so DoNotTransfer leaves
			// them there and the wrapper neither takes nor deletes them. native__this is the
			// receiver of a Java instance call and cannot be a null reference, which is why the !
			// is there.
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle turns the managed IList into a Java List local reference. Java
			// takes ownership of that reference when the native method returns, so nothing here
			// deletes it.
			return global::Android.Runtime.JavaList<global::Com.Drateza.Maps.DratezaBeacon>.ToLocalJniHandle (__this.Beacons);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read of this property makes a fresh JNI call, and nothing is cached on the managed
		/// side, so two reads can return different wrappers over whatever Java returns at that
		/// moment.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Maps.DratezaBeacon>? Beacons {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='getBeacons' and count(parameter)=0]"
			[Register ("getBeacons", "()Ljava/util/List;", "GetGetBeaconsHandler")]
			get {
				// The key has the form name.descriptor, and InstanceMethods uses it both to find
				// the Java method and to cache its ID. Here getBeacons takes no arguments and
				// returns java.util.List.
				const string __id = "getBeacons.()Ljava/util/List;";
				// When the runtime type of this object is a managed subclass rather than
				// DratezaMap, the call is made non-virtually to the Java implementation. An
				// override that calls base.Beacons therefore reaches Java instead of looping back
				// through n_GetBeacons.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the new JavaList wrapper,
				// which is then responsible for releasing it. When Java returns null the handle is
				// zero and the property yields null.
				return global::Android.Runtime.JavaList<global::Com.Drateza.Maps.DratezaBeacon>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getBuildings;
#pragma warning disable 0169
		static Delegate GetGetBuildingsHandler ()
		{
			if (cb_getBuildings == null)
				cb_getBuildings = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBuildings);
			return cb_getBuildings;
		}

		/// <summary>
		/// This callback follows the same path as n_GetBeacons, but for building lists.
		/// </summary>
		static IntPtr n_GetBuildings (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Drateza.Maps.DratezaBuilding>.ToLocalJniHandle (__this.Buildings);
		}
#pragma warning restore 0169

		/// <summary>
		/// The same call pattern and dispatch rule as Beacons apply here. Only the element type of
		/// the wrapped Java List differs.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Maps.DratezaBuilding>? Buildings {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='getBuildings' and count(parameter)=0]"
			[Register ("getBuildings", "()Ljava/util/List;", "GetGetBuildingsHandler")]
			get {
				const string __id = "getBuildings.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Drateza.Maps.DratezaBuilding>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getDescription;
#pragma warning disable 0169
		static Delegate GetGetDescriptionHandler ()
		{
			if (cb_getDescription == null)
				cb_getDescription = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDescription);
			return cb_getDescription;
		}

		/// <summary>
		/// This is the Java-to-managed entry for getDescription. Its result must be a Java string,
		/// so the managed value is converted rather than wrapped.
		/// </summary>
		static IntPtr n_GetDescription (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JNIEnv.NewString creates a java.lang.String local reference from the managed string
			// and returns it to Java as the native method's result.
			return JNIEnv.NewString (__this.Description);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read crosses JNI and builds a new managed string from the Java one, so hold on to
		/// the value if it is used more than once.
		/// </summary>
		public virtual unsafe string? Description {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='getDescription' and count(parameter)=0]"
			[Register ("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler")]
			get {
				const string __id = "getDescription.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// JNIEnv.GetString copies the characters into a managed string and releases the
				// local reference because of TransferLocalRef. A null Java string becomes null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getEntities;
#pragma warning disable 0169
		static Delegate GetGetEntitiesHandler ()
		{
			if (cb_getEntities == null)
				cb_getEntities = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEntities);
			return cb_getEntities;
		}

		/// <summary>
		/// This is the entity-list counterpart of n_GetBeacons, and it converts the managed list to
		/// a Java List the same way.
		/// </summary>
		static IntPtr n_GetEntities (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Drateza.Maps.DratezaEntity>.ToLocalJniHandle (__this.Entities);
		}
#pragma warning restore 0169

		/// <summary>
		/// The result wraps the Java List that getEntities returns. Each read makes a new call.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Maps.DratezaEntity>? Entities {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='getEntities' and count(parameter)=0]"
			[Register ("getEntities", "()Ljava/util/List;", "GetGetEntitiesHandler")]
			get {
				const string __id = "getEntities.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Drateza.Maps.DratezaEntity>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getFloors;
#pragma warning disable 0169
		static Delegate GetGetFloorsHandler ()
		{
			if (cb_getFloors == null)
				cb_getFloors = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFloors);
			return cb_getFloors;
		}

		/// <summary>
		/// This callback passes the managed Floors list back to Java as a List local reference.
		/// </summary>
		static IntPtr n_GetFloors (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Drateza.Maps.DratezaFloor>.ToLocalJniHandle (__this.Floors);
		}
#pragma warning restore 0169

		/// <summary>
		/// The result is the Java floors list wrapped as an IList. It is null when Java returns
		/// null.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Maps.DratezaFloor>? Floors {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='getFloors' and count(parameter)=0]"
			[Register ("getFloors", "()Ljava/util/List;", "GetGetFloorsHandler")]
			get {
				const string __id = "getFloors.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Drateza.Maps.DratezaFloor>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getHighestFloorNumber;
#pragma warning disable 0169
		static Delegate GetGetHighestFloorNumberHandler ()
		{
			if (cb_getHighestFloorNumber == null)
				cb_getHighestFloorNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetHighestFloorNumber);
			return cb_getHighestFloorNumber;
		}

		/// <summary>
		/// The return is a jdouble that JNI passes by value, so there is no reference to create and
		/// nothing to release.
		/// </summary>
		static double n_GetHighestFloorNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.HighestFloorNumber;
		}
#pragma warning restore 0169

		/// <summary>
		/// This is a primitive getter, so the value comes back directly with no wrapping step.
		/// Java's declared return type is double, not an integer floor index.
		/// </summary>
		public virtual unsafe double HighestFloorNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='getHighestFloorNumber' and count(parameter)=0]"
			[Register ("getHighestFloorNumber", "()D", "GetGetHighestFloorNumberHandler")]
			get {
				const string __id = "getHighestFloorNumber.()D";
				// InvokeVirtualDoubleMethod returns the primitive itself, unlike the object
				// getters above that return a reference needing TransferLocalRef.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
		}

		static Delegate? cb_isDownloadingBeaconData;
#pragma warning disable 0169
		static Delegate GetIsDownloadingBeaconDataHandler ()
		{
			if (cb_isDownloadingBeaconData == null)
				cb_isDownloadingBeaconData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDownloadingBeaconData);
			return cb_isDownloadingBeaconData;
		}

		/// <summary>
		/// The managed bool result is marshalled to a jboolean for the Java caller.
		/// </summary>
		static bool n_IsDownloadingBeaconData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsDownloadingBeaconData;
		}
#pragma warning restore 0169

		/// <summary>
		/// The state is read from the Java object on every access and never cached here, so polling
		/// this property reflects the current Java-side value each time.
		/// </summary>
		public virtual unsafe bool IsDownloadingBeaconData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='isDownloadingBeaconData' and count(parameter)=0]"
			[Register ("isDownloadingBeaconData", "()Z", "GetIsDownloadingBeaconDataHandler")]
			get {
				const string __id = "isDownloadingBeaconData.()Z";
				// This calls the ()Z method and returns its boolean directly.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate? cb_isDownloadingMapData;
#pragma warning disable 0169
		static Delegate GetIsDownloadingMapDataHandler ()
		{
			if (cb_isDownloadingMapData == null)
				cb_isDownloadingMapData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDownloadingMapData);
			return cb_isDownloadingMapData;
		}

		static bool n_IsDownloadingMapData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsDownloadingMapData;
		}
#pragma warning restore 0169

		/// <summary>
		/// This getter is the same kind of boolean query as IsDownloadingBeaconData, but for the
		/// isDownloadingMapData method.
		/// </summary>
		public virtual unsafe bool IsDownloadingMapData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='isDownloadingMapData' and count(parameter)=0]"
			[Register ("isDownloadingMapData", "()Z", "GetIsDownloadingMapDataHandler")]
			get {
				const string __id = "isDownloadingMapData.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate? cb_isDownloadingNavigationNodes;
#pragma warning disable 0169
		static Delegate GetIsDownloadingNavigationNodesHandler ()
		{
			if (cb_isDownloadingNavigationNodes == null)
				cb_isDownloadingNavigationNodes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDownloadingNavigationNodes);
			return cb_isDownloadingNavigationNodes;
		}

		static bool n_IsDownloadingNavigationNodes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsDownloadingNavigationNodes;
		}
#pragma warning restore 0169

		/// <summary>
		/// This getter is the same kind of boolean query, bound to isDownloadingNavigationNodes.
		/// </summary>
		public virtual unsafe bool IsDownloadingNavigationNodes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='isDownloadingNavigationNodes' and count(parameter)=0]"
			[Register ("isDownloadingNavigationNodes", "()Z", "GetIsDownloadingNavigationNodesHandler")]
			get {
				const string __id = "isDownloadingNavigationNodes.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate? cb_isDownloadingTileManifest;
#pragma warning disable 0169
		static Delegate GetIsDownloadingTileManifestHandler ()
		{
			if (cb_isDownloadingTileManifest == null)
				cb_isDownloadingTileManifest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDownloadingTileManifest);
			return cb_isDownloadingTileManifest;
		}

		static bool n_IsDownloadingTileManifest (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsDownloadingTileManifest;
		}
#pragma warning restore 0169

		/// <summary>
		/// This getter is the same kind of boolean query, bound to isDownloadingTileManifest.
		/// </summary>
		public virtual unsafe bool IsDownloadingTileManifest {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='isDownloadingTileManifest' and count(parameter)=0]"
			[Register ("isDownloadingTileManifest", "()Z", "GetIsDownloadingTileManifestHandler")]
			get {
				const string __id = "isDownloadingTileManifest.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate? cb_getLowestFloorNumber;
#pragma warning disable 0169
		static Delegate GetGetLowestFloorNumberHandler ()
		{
			if (cb_getLowestFloorNumber == null)
				cb_getLowestFloorNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetLowestFloorNumber);
			return cb_getLowestFloorNumber;
		}

		/// <summary>
		/// This callback mirrors n_GetHighestFloorNumber and returns a double by value.
		/// </summary>
		static double n_GetLowestFloorNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LowestFloorNumber;
		}
#pragma warning restore 0169

		/// <summary>
		/// The value comes from the same ()D pattern as HighestFloorNumber. Both are read straight
		/// from Java on each access.
		/// </summary>
		public virtual unsafe double LowestFloorNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='getLowestFloorNumber' and count(parameter)=0]"
			[Register ("getLowestFloorNumber", "()D", "GetGetLowestFloorNumberHandler")]
			get {
				const string __id = "getLowestFloorNumber.()D";
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
		}

		static Delegate? cb_getNavigationNodes;
#pragma warning disable 0169
		static Delegate GetGetNavigationNodesHandler ()
		{
			if (cb_getNavigationNodes == null)
				cb_getNavigationNodes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNavigationNodes);
			return cb_getNavigationNodes;
		}

		static IntPtr n_GetNavigationNodes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed list is converted back to a Java List local reference for the caller.
			return global::Android.Runtime.JavaList<global::Com.Drateza.Maps.DratezaNavigationNode>.ToLocalJniHandle (__this.NavigationNodes);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java List of navigation nodes is wrapped through the same FromJniHandle path as the
		/// other list getters.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Maps.DratezaNavigationNode>? NavigationNodes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='getNavigationNodes' and count(parameter)=0]"
			[Register ("getNavigationNodes", "()Ljava/util/List;", "GetGetNavigationNodesHandler")]
			get {
				const string __id = "getNavigationNodes.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Drateza.Maps.DratezaNavigationNode>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getPositioningEngine;
#pragma warning disable 0169
		static Delegate GetGetPositioningEngineHandler ()
		{
			if (cb_getPositioningEngine == null)
				cb_getPositioningEngine = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPositioningEngine);
			return cb_getPositioningEngine;
		}

		static IntPtr n_GetPositioningEngine (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JNIEnv.ToLocalJniHandle hands Java a new local reference to the peer's Java object.
			// A null engine yields a zero handle, which Java sees as null.
			return JNIEnv.ToLocalJniHandle (__this.PositioningEngine);
		}
#pragma warning restore 0169

		/// <summary>
		/// GetObject reuses the managed wrapper already registered for the returned Java object
		/// when there is one, and creates a wrapper only otherwise. Repeated reads can therefore
		/// return the same managed instance.
		/// </summary>
		public virtual unsafe global::Com.Drateza.Positioning.Realtime.DratezaPositioningEngine? PositioningEngine {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='getPositioningEngine' and count(parameter)=0]"
			[Register ("getPositioningEngine", "()Lcom/drateza/positioning/realtime/DratezaPositioningEngine;", "GetGetPositioningEngineHandler")]
			get {
				const string __id = "getPositioningEngine.()Lcom/drateza/positioning/realtime/DratezaPositioningEngine;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetObject release the local reference once the wrapper is
				// resolved.
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.DratezaPositioningEngine> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getRouter;
#pragma warning disable 0169
		static Delegate GetGetRouterHandler ()
		{
			if (cb_getRouter == null)
				cb_getRouter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRouter);
			return cb_getRouter;
		}

		static IntPtr n_GetRouter (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Router);
		}
#pragma warning restore 0169

		/// <summary>
		/// This getter resolves its result through GetObject the same way as PositioningEngine, but
		/// for the routing manager that Java returns.
		/// </summary>
		public virtual unsafe global::Com.Drateza.Routing.DratezaRoutingManager? Router {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='getRouter' and count(parameter)=0]"
			[Register ("getRouter", "()Lcom/drateza/routing/DratezaRoutingManager;", "GetGetRouterHandler")]
			get {
				const string __id = "getRouter.()Lcom/drateza/routing/DratezaRoutingManager;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Routing.DratezaRoutingManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getSubTypes;
#pragma warning disable 0169
		static Delegate GetGetSubTypesHandler ()
		{
			if (cb_getSubTypes == null)
				cb_getSubTypes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSubTypes);
			return cb_getSubTypes;
		}

		static IntPtr n_GetSubTypes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JavaDictionary converts the managed dictionary into a Java map local reference for
			// the Java caller.
			return global::Android.Runtime.JavaDictionary<string, global::Com.Drateza.Maps.DratezaEntitySubType>.ToLocalJniHandle (__this.SubTypes);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java method is declared to return java.util.HashMap, which the descriptor must name
		/// exactly. The result is exposed as an IDictionary keyed by string.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Com.Drateza.Maps.DratezaEntitySubType>? SubTypes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='getSubTypes' and count(parameter)=0]"
			[Register ("getSubTypes", "()Ljava/util/HashMap;", "GetGetSubTypesHandler")]
			get {
				const string __id = "getSubTypes.()Ljava/util/HashMap;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned map is wrapped as a JavaDictionary, and that wrapper takes the
				// local reference.
				return global::Android.Runtime.JavaDictionary<string, global::Com.Drateza.Maps.DratezaEntitySubType>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getTileManifest;
#pragma warning disable 0169
		static Delegate GetGetTileManifestHandler ()
		{
			if (cb_getTileManifest == null)
				cb_getTileManifest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTileManifest);
			return cb_getTileManifest;
		}

		static IntPtr n_GetTileManifest (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.TileManifest);
		}
#pragma warning restore 0169

		/// <summary>
		/// Like PositioningEngine, this getter returns a single peer object resolved through
		/// GetObject.
		/// </summary>
		public virtual unsafe global::Com.Drateza.Maps.DratezaTileManifest? TileManifest {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='getTileManifest' and count(parameter)=0]"
			[Register ("getTileManifest", "()Lcom/drateza/maps/DratezaTileManifest;", "GetGetTileManifestHandler")]
			get {
				const string __id = "getTileManifest.()Lcom/drateza/maps/DratezaTileManifest;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaTileManifest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The suffix on this field's name is built from the parameter descriptor, so overloads of
		/// the same Java method get distinct cache fields and handler names.
		/// </summary>
		static Delegate? cb_downloadBeaconData_Lcom_drateza_maps_SuccessListener_;
#pragma warning disable 0169
		static Delegate GetDownloadBeaconData_Lcom_drateza_maps_SuccessListener_Handler ()
		{
			if (cb_downloadBeaconData_Lcom_drateza_maps_SuccessListener_ == null)
				cb_downloadBeaconData_Lcom_drateza_maps_SuccessListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DownloadBeaconData_Lcom_drateza_maps_SuccessListener_);
			return cb_downloadBeaconData_Lcom_drateza_maps_SuccessListener_;
		}

		static void n_DownloadBeaconData_Lcom_drateza_maps_SuccessListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetObject wraps the Java listener as an ISuccessListener so the managed method can
			// accept it. DoNotTransfer again leaves the argument reference with the Java frame.
			global::Com.Drateza.Maps.ISuccessListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.ISuccessListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.DownloadBeaconData (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='downloadBeaconData' and count(parameter)=1 and parameter[1][@type='com.drateza.maps.SuccessListener']]"
		[Register ("downloadBeaconData", "(Lcom/drateza/maps/SuccessListener;)V", "GetDownloadBeaconData_Lcom_drateza_maps_SuccessListener_Handler")]
		public virtual unsafe void DownloadBeaconData (global::Com.Drateza.Maps.ISuccessListener? p0)
		{
			// The listener goes to Java as its handle, and whatever the Java method does with it,
			// including calling back later, happens on the Java side.
			const string __id = "downloadBeaconData.(Lcom/drateza/maps/SuccessListener;)V";
			try {
				// stackalloc places the one-slot argument buffer on the stack, so it is freed when
				// the method returns and needs no heap allocation. This is why the method is
				// marked unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is sent as a zero handle, which Java receives as null. A
				// non-null p0 must derive from Java.Lang.Object, or this cast throws
				// InvalidCastException before any Java call is made.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// KeepAlive keeps the managed listener reachable until the Java call has returned.
				// Without it the wrapper could be collected mid-call and its handle released while
				// Java still uses it.
				GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_downloadImageData;
#pragma warning disable 0169
		static Delegate GetDownloadImageDataHandler ()
		{
			if (cb_downloadImageData == null)
				cb_downloadImageData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DownloadImageData);
			return cb_downloadImageData;
		}

		static void n_DownloadImageData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// This callback has no arguments and no result, so it only finds the peer and calls
			// the virtual method.
			__this.DownloadImageData ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='downloadImageData' and count(parameter)=0]"
		[Register ("downloadImageData", "()V", "GetDownloadImageDataHandler")]
		public virtual unsafe void DownloadImageData ()
		{
			const string __id = "downloadImageData.()V";
			// Passing null for the argument pointer is valid because the descriptor ()V takes no
			// parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_downloadMapData_Lcom_drateza_maps_SuccessListener_;
#pragma warning disable 0169
		static Delegate GetDownloadMapData_Lcom_drateza_maps_SuccessListener_Handler ()
		{
			if (cb_downloadMapData_Lcom_drateza_maps_SuccessListener_ == null)
				cb_downloadMapData_Lcom_drateza_maps_SuccessListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DownloadMapData_Lcom_drateza_maps_SuccessListener_);
			return cb_downloadMapData_Lcom_drateza_maps_SuccessListener_;
		}

		static void n_DownloadMapData_Lcom_drateza_maps_SuccessListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Maps.ISuccessListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.ISuccessListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.DownloadMapData (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='downloadMapData' and count(parameter)=1 and parameter[1][@type='com.drateza.maps.SuccessListener']]"
		[Register ("downloadMapData", "(Lcom/drateza/maps/SuccessListener;)V", "GetDownloadMapData_Lcom_drateza_maps_SuccessListener_Handler")]
		public virtual unsafe void DownloadMapData (global::Com.Drateza.Maps.ISuccessListener? p0)
		{
			// This method marshals its listener the same way as DownloadBeaconData, bound to
			// downloadMapData.
			const string __id = "downloadMapData.(Lcom/drateza/maps/SuccessListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// KeepAlive protects p0 for the duration of the JNI call, as in
				// DownloadBeaconData.
				GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_downloadNavigationNodes_Lcom_drateza_maps_SuccessListener_;
#pragma warning disable 0169
		static Delegate GetDownloadNavigationNodes_Lcom_drateza_maps_SuccessListener_Handler ()
		{
			if (cb_downloadNavigationNodes_Lcom_drateza_maps_SuccessListener_ == null)
				cb_downloadNavigationNodes_Lcom_drateza_maps_SuccessListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DownloadNavigationNodes_Lcom_drateza_maps_SuccessListener_);
			return cb_downloadNavigationNodes_Lcom_drateza_maps_SuccessListener_;
		}

		static void n_DownloadNavigationNodes_Lcom_drateza_maps_SuccessListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Maps.ISuccessListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.ISuccessListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.DownloadNavigationNodes (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='downloadNavigationNodes' and count(parameter)=1 and parameter[1][@type='com.drateza.maps.SuccessListener']]"
		[Register ("downloadNavigationNodes", "(Lcom/drateza/maps/SuccessListener;)V", "GetDownloadNavigationNodes_Lcom_drateza_maps_SuccessListener_Handler")]
		public virtual unsafe void DownloadNavigationNodes (global::Com.Drateza.Maps.ISuccessListener? p0)
		{
			// This method follows the same listener-passing pattern, bound to
			// downloadNavigationNodes.
			const string __id = "downloadNavigationNodes.(Lcom/drateza/maps/SuccessListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_downloadTileManifest_Lcom_drateza_maps_SuccessListener_;
#pragma warning disable 0169
		static Delegate GetDownloadTileManifest_Lcom_drateza_maps_SuccessListener_Handler ()
		{
			if (cb_downloadTileManifest_Lcom_drateza_maps_SuccessListener_ == null)
				cb_downloadTileManifest_Lcom_drateza_maps_SuccessListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DownloadTileManifest_Lcom_drateza_maps_SuccessListener_);
			return cb_downloadTileManifest_Lcom_drateza_maps_SuccessListener_;
		}

		static void n_DownloadTileManifest_Lcom_drateza_maps_SuccessListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Maps.ISuccessListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.ISuccessListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.DownloadTileManifest (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='downloadTileManifest' and count(parameter)=1 and parameter[1][@type='com.drateza.maps.SuccessListener']]"
		[Register ("downloadTileManifest", "(Lcom/drateza/maps/SuccessListener;)V", "GetDownloadTileManifest_Lcom_drateza_maps_SuccessListener_Handler")]
		public virtual unsafe void DownloadTileManifest (global::Com.Drateza.Maps.ISuccessListener? p0)
		{
			// This method follows the same listener-passing pattern, bound to
			// downloadTileManifest.
			const string __id = "downloadTileManifest.(Lcom/drateza/maps/SuccessListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_getBeaconsInShape_Lcom_drateza_geojson_GeoShape_D;
#pragma warning disable 0169
		static Delegate GetGetBeaconsInShape_Lcom_drateza_geojson_GeoShape_DHandler ()
		{
			if (cb_getBeaconsInShape_Lcom_drateza_geojson_GeoShape_D == null)
				cb_getBeaconsInShape_Lcom_drateza_geojson_GeoShape_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLD_L) n_GetBeaconsInShape_Lcom_drateza_geojson_GeoShape_D);
			return cb_getBeaconsInShape_Lcom_drateza_geojson_GeoShape_D;
		}

		/// <summary>
		/// p1 arrives as a jdouble and is passed on unchanged. Only p0 needs a GetObject lookup to
		/// become a managed GeoShape.
		/// </summary>
		static IntPtr n_GetBeaconsInShape_Lcom_drateza_geojson_GeoShape_D (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Geojson.GeoShape? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoShape> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Drateza.Maps.DratezaBeacon>.ToLocalJniHandle (__this.GetBeaconsInShape (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='getBeaconsInShape' and count(parameter)=2 and parameter[1][@type='com.drateza.geojson.GeoShape'] and parameter[2][@type='double']]"
		[Register ("getBeaconsInShape", "(Lcom/drateza/geojson/GeoShape;D)Ljava/util/List;", "GetGetBeaconsInShape_Lcom_drateza_geojson_GeoShape_DHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Maps.DratezaBeacon>? GetBeaconsInShape (global::Com.Drateza.Geojson.GeoShape? p0, double p1)
		{
			// Descriptor (Lcom/drateza/geojson/GeoShape;D)Ljava/util/List; takes a GeoShape and a
			// double and returns a List. The __args order must follow it: shape at index 0, double
			// at index 1.
			const string __id = "getBeaconsInShape.(Lcom/drateza/geojson/GeoShape;D)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// JniArgumentValue takes the peer reference of the GeoShape wrapper, so the Java
				// method receives the same Java object.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList<global::Com.Drateza.Maps.DratezaBeacon>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only p0 needs KeepAlive because p1 is a value type and holds no JNI reference.
				GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_getBuildingsInShape_Lcom_drateza_geojson_GeoShape_;
#pragma warning disable 0169
		static Delegate GetGetBuildingsInShape_Lcom_drateza_geojson_GeoShape_Handler ()
		{
			if (cb_getBuildingsInShape_Lcom_drateza_geojson_GeoShape_ == null)
				cb_getBuildingsInShape_Lcom_drateza_geojson_GeoShape_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetBuildingsInShape_Lcom_drateza_geojson_GeoShape_);
			// The delegate is cached once and reused on later registrations.
			return cb_getBuildingsInShape_Lcom_drateza_geojson_GeoShape_;
		}

		static IntPtr n_GetBuildingsInShape_Lcom_drateza_geojson_GeoShape_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Geojson.GeoShape? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoShape> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Drateza.Maps.DratezaBuilding>.ToLocalJniHandle (__this.GetBuildingsInShape (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='getBuildingsInShape' and count(parameter)=1 and parameter[1][@type='com.drateza.geojson.GeoShape']]"
		[Register ("getBuildingsInShape", "(Lcom/drateza/geojson/GeoShape;)Ljava/util/List;", "GetGetBuildingsInShape_Lcom_drateza_geojson_GeoShape_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Maps.DratezaBuilding>? GetBuildingsInShape (global::Com.Drateza.Geojson.GeoShape? p0)
		{
			// This overload has a single GeoShape parameter and no double, so the buffer holds one
			// slot.
			const string __id = "getBuildingsInShape.(Lcom/drateza/geojson/GeoShape;)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The returned local reference passes to the JavaList wrapper on the next line.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList<global::Com.Drateza.Maps.DratezaBuilding>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_getEntitiesInShape_Lcom_drateza_geojson_GeoShape_D;
#pragma warning disable 0169
		static Delegate GetGetEntitiesInShape_Lcom_drateza_geojson_GeoShape_DHandler ()
		{
			if (cb_getEntitiesInShape_Lcom_drateza_geojson_GeoShape_D == null)
				cb_getEntitiesInShape_Lcom_drateza_geojson_GeoShape_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLD_L) n_GetEntitiesInShape_Lcom_drateza_geojson_GeoShape_D);
			return cb_getEntitiesInShape_Lcom_drateza_geojson_GeoShape_D;
		}

		static IntPtr n_GetEntitiesInShape_Lcom_drateza_geojson_GeoShape_D (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Geojson.GeoShape? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoShape> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Drateza.Maps.DratezaEntity>.ToLocalJniHandle (__this.GetEntitiesInShape (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='getEntitiesInShape' and count(parameter)=2 and parameter[1][@type='com.drateza.geojson.GeoShape'] and parameter[2][@type='double']]"
		[Register ("getEntitiesInShape", "(Lcom/drateza/geojson/GeoShape;D)Ljava/util/List;", "GetGetEntitiesInShape_Lcom_drateza_geojson_GeoShape_DHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Maps.DratezaEntity>? GetEntitiesInShape (global::Com.Drateza.Geojson.GeoShape? p0, double p1)
		{
			// This method uses the same two-argument shape-and-double marshalling as
			// GetBeaconsInShape.
			const string __id = "getEntitiesInShape.(Lcom/drateza/geojson/GeoShape;D)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList<global::Com.Drateza.Maps.DratezaEntity>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The shape wrapper stays alive until the Java query returns.
				GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_getFloor_F;
#pragma warning disable 0169
		static Delegate GetGetFloor_FHandler ()
		{
			if (cb_getFloor_F == null)
				cb_getFloor_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_L) n_GetFloor_F);
			return cb_getFloor_F;
		}

		static IntPtr n_GetFloor_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed floor result becomes a new local reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.GetFloor (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='getFloor' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("getFloor", "(F)Lcom/drateza/maps/DratezaFloor;", "GetGetFloor_FHandler")]
		public virtual unsafe global::Com.Drateza.Maps.DratezaFloor? GetFloor (float p0)
		{
			// The descriptor takes a float, so a double floor number must be narrowed by the
			// caller. There is no try/finally here because a float holds no reference that needs
			// keeping alive.
			const string __id = "getFloor.(F)Lcom/drateza/maps/DratezaFloor;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// JniArgumentValue(float) stores a jfloat. For example, GetFloor(2f) passes 2.0 in the
			// F slot that the descriptor expects.
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// A null result from Java gives a zero handle, and GetObject maps that to null.
			return global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaFloor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_getNavigationNodesInShape_Lcom_drateza_geojson_GeoShape_D;
#pragma warning disable 0169
		static Delegate GetGetNavigationNodesInShape_Lcom_drateza_geojson_GeoShape_DHandler ()
		{
			if (cb_getNavigationNodesInShape_Lcom_drateza_geojson_GeoShape_D == null)
				cb_getNavigationNodesInShape_Lcom_drateza_geojson_GeoShape_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLD_L) n_GetNavigationNodesInShape_Lcom_drateza_geojson_GeoShape_D);
			return cb_getNavigationNodesInShape_Lcom_drateza_geojson_GeoShape_D;
		}

		static IntPtr n_GetNavigationNodesInShape_Lcom_drateza_geojson_GeoShape_D (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Geojson.GeoShape? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoShape> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Drateza.Maps.DratezaNavigationNode>.ToLocalJniHandle (__this.GetNavigationNodesInShape (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='getNavigationNodesInShape' and count(parameter)=2 and parameter[1][@type='com.drateza.geojson.GeoShape'] and parameter[2][@type='double']]"
		[Register ("getNavigationNodesInShape", "(Lcom/drateza/geojson/GeoShape;D)Ljava/util/List;", "GetGetNavigationNodesInShape_Lcom_drateza_geojson_GeoShape_DHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Maps.DratezaNavigationNode>? GetNavigationNodesInShape (global::Com.Drateza.Geojson.GeoShape? p0, double p1)
		{
			// This method uses the same shape-and-double marshalling as GetBeaconsInShape,
			// returning navigation nodes.
			const string __id = "getNavigationNodesInShape.(Lcom/drateza/geojson/GeoShape;D)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList<global::Com.Drateza.Maps.DratezaNavigationNode>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_getNearestBeacon_Lcom_drateza_geojson_GeoLatLng_D;
#pragma warning disable 0169
		static Delegate GetGetNearestBeacon_Lcom_drateza_geojson_GeoLatLng_DHandler ()
		{
			if (cb_getNearestBeacon_Lcom_drateza_geojson_GeoLatLng_D == null)
				cb_getNearestBeacon_Lcom_drateza_geojson_GeoLatLng_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLD_L) n_GetNearestBeacon_Lcom_drateza_geojson_GeoLatLng_D);
			return cb_getNearestBeacon_Lcom_drateza_geojson_GeoLatLng_D;
		}

		static IntPtr n_GetNearestBeacon_Lcom_drateza_geojson_GeoLatLng_D (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Geojson.GeoLatLng? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoLatLng> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Both overloads of getNearestBeacon bind to the same virtual name in .NET, and the
			// descriptor in the handler name keeps their native registrations apart.
			return JNIEnv.ToLocalJniHandle (__this.GetNearestBeacon (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='getNearestBeacon' and count(parameter)=2 and parameter[1][@type='com.drateza.geojson.GeoLatLng'] and parameter[2][@type='double']]"
		[Register ("getNearestBeacon", "(Lcom/drateza/geojson/GeoLatLng;D)Lcom/drateza/maps/DratezaBeacon;", "GetGetNearestBeacon_Lcom_drateza_geojson_GeoLatLng_DHandler")]
		public virtual unsafe global::Com.Drateza.Maps.DratezaBeacon? GetNearestBeacon (global::Com.Drateza.Geojson.GeoLatLng? p0, double p1)
		{
			// The full descriptor in the key selects the GeoLatLng-and-double overload. The name
			// alone would be ambiguous because getNearestBeacon has two Java overloads.
			const string __id = "getNearestBeacon.(Lcom/drateza/geojson/GeoLatLng;D)Lcom/drateza/maps/DratezaBeacon;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetObject reuses an existing managed wrapper for the returned beacon if one is
				// registered.
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaBeacon> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_getNearestBeacon_Lcom_drateza_maps_FloorPosition_;
#pragma warning disable 0169
		static Delegate GetGetNearestBeacon_Lcom_drateza_maps_FloorPosition_Handler ()
		{
			if (cb_getNearestBeacon_Lcom_drateza_maps_FloorPosition_ == null)
				cb_getNearestBeacon_Lcom_drateza_maps_FloorPosition_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetNearestBeacon_Lcom_drateza_maps_FloorPosition_);
			return cb_getNearestBeacon_Lcom_drateza_maps_FloorPosition_;
		}

		static IntPtr n_GetNearestBeacon_Lcom_drateza_maps_FloorPosition_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Maps.FloorPosition? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.FloorPosition> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetNearestBeacon (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='getNearestBeacon' and count(parameter)=1 and parameter[1][@type='com.drateza.maps.FloorPosition']]"
		[Register ("getNearestBeacon", "(Lcom/drateza/maps/FloorPosition;)Lcom/drateza/maps/DratezaBeacon;", "GetGetNearestBeacon_Lcom_drateza_maps_FloorPosition_Handler")]
		public virtual unsafe global::Com.Drateza.Maps.DratezaBeacon? GetNearestBeacon (global::Com.Drateza.Maps.FloorPosition? p0)
		{
			// This key names the FloorPosition overload of getNearestBeacon. C# overload
			// resolution on p0's static type decides which of the two Java methods is called.
			const string __id = "getNearestBeacon.(Lcom/drateza/maps/FloorPosition;)Lcom/drateza/maps/DratezaBeacon;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaBeacon> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_getNearestNavigationNode_Lcom_drateza_geojson_GeoLatLng_D;
#pragma warning disable 0169
		static Delegate GetGetNearestNavigationNode_Lcom_drateza_geojson_GeoLatLng_DHandler ()
		{
			if (cb_getNearestNavigationNode_Lcom_drateza_geojson_GeoLatLng_D == null)
				cb_getNearestNavigationNode_Lcom_drateza_geojson_GeoLatLng_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLD_L) n_GetNearestNavigationNode_Lcom_drateza_geojson_GeoLatLng_D);
			return cb_getNearestNavigationNode_Lcom_drateza_geojson_GeoLatLng_D;
		}

		static IntPtr n_GetNearestNavigationNode_Lcom_drateza_geojson_GeoLatLng_D (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Geojson.GeoLatLng? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoLatLng> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetNearestNavigationNode (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='getNearestNavigationNode' and count(parameter)=2 and parameter[1][@type='com.drateza.geojson.GeoLatLng'] and parameter[2][@type='double']]"
		[Register ("getNearestNavigationNode", "(Lcom/drateza/geojson/GeoLatLng;D)Lcom/drateza/maps/DratezaNavigationNode;", "GetGetNearestNavigationNode_Lcom_drateza_geojson_GeoLatLng_DHandler")]
		public virtual unsafe global::Com.Drateza.Maps.DratezaNavigationNode? GetNearestNavigationNode (global::Com.Drateza.Geojson.GeoLatLng? p0, double p1)
		{
			// This is the GeoLatLng-and-double overload, marshalled like GetNearestBeacon above.
			const string __id = "getNearestNavigationNode.(Lcom/drateza/geojson/GeoLatLng;D)Lcom/drateza/maps/DratezaNavigationNode;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaNavigationNode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_getNearestNavigationNode_Lcom_drateza_maps_FloorPosition_;
#pragma warning disable 0169
		static Delegate GetGetNearestNavigationNode_Lcom_drateza_maps_FloorPosition_Handler ()
		{
			if (cb_getNearestNavigationNode_Lcom_drateza_maps_FloorPosition_ == null)
				cb_getNearestNavigationNode_Lcom_drateza_maps_FloorPosition_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetNearestNavigationNode_Lcom_drateza_maps_FloorPosition_);
			return cb_getNearestNavigationNode_Lcom_drateza_maps_FloorPosition_;
		}

		static IntPtr n_GetNearestNavigationNode_Lcom_drateza_maps_FloorPosition_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Maps.FloorPosition? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.FloorPosition> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetNearestNavigationNode (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='getNearestNavigationNode' and count(parameter)=1 and parameter[1][@type='com.drateza.maps.FloorPosition']]"
		[Register ("getNearestNavigationNode", "(Lcom/drateza/maps/FloorPosition;)Lcom/drateza/maps/DratezaNavigationNode;", "GetGetNearestNavigationNode_Lcom_drateza_maps_FloorPosition_Handler")]
		public virtual unsafe global::Com.Drateza.Maps.DratezaNavigationNode? GetNearestNavigationNode (global::Com.Drateza.Maps.FloorPosition? p0)
		{
			// This is the FloorPosition overload. Its one-slot buffer and KeepAlive follow
			// GetNearestBeacon(FloorPosition).
			const string __id = "getNearestNavigationNode.(Lcom/drateza/maps/FloorPosition;)Lcom/drateza/maps/DratezaNavigationNode;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaNavigationNode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_reset;
#pragma warning disable 0169
		static Delegate GetResetHandler ()
		{
			if (cb_reset == null)
				cb_reset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Reset);
			return cb_reset;
		}

		/// <summary>
		/// This callback lets a managed override of Reset run when Java calls reset.
		/// </summary>
		static void n_Reset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Reset ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='reset' and count(parameter)=0]"
		[Register ("reset", "()V", "GetResetHandler")]
		public virtual unsafe void Reset ()
		{
			const string __id = "reset.()V";
			// This call passes no arguments and expects no result. Any effect it has is on the
			// Java object's state.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_shouldPrecacheImages;
#pragma warning disable 0169
		static Delegate GetShouldPrecacheImagesHandler ()
		{
			if (cb_shouldPrecacheImages == null)
				cb_shouldPrecacheImages = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ShouldPrecacheImages);
			return cb_shouldPrecacheImages;
		}

		static bool n_ShouldPrecacheImages (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaMap? __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ShouldPrecacheImages ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/method[@name='shouldPrecacheImages' and count(parameter)=0]"
		[Register ("shouldPrecacheImages", "()Z", "GetShouldPrecacheImagesHandler")]
		public virtual unsafe bool ShouldPrecacheImages ()
		{
			const string __id = "shouldPrecacheImages.()Z";
			// The value is queried from Java on each call and not cached.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMap']/constructor[@name='DratezaMap' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register (".ctor", "(Lorg/json/JSONObject;)V", "")]
		public unsafe DratezaMap (global::Org.Json.JSONObject? p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means a Java peer is already attached to this wrapper, so the
			// method returns early instead of creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// The finally block keeps p0 reachable even if creating the Java instance throws
			// partway through.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The JSONObject goes to Java through its peer reference. It is the one argument
				// of the (Lorg/json/JSONObject;)V constructor.
				__args [0] = new JniArgumentValue (p0);
				// GetType() rather than typeof(DratezaMap) makes a managed subclass get an
				// instance of its own Java class, so its overrides stay reachable from Java. The
				// descriptor string must be identical here and in the FinishCreateInstance call.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/json/JSONObject;)V", GetType (), __args);
				// SetHandle must come before FinishCreateInstance so that the managed peer is
				// registered while the Java constructor runs. Any callback that reaches an n_
				// method during construction can then find this instance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// This step runs the Java constructor on the object allocated above, passing the
				// same argument buffer.
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/json/JSONObject;)V", this, __args);
			} finally {
				// KeepAlive keeps the JSONObject wrapper alive until both creation steps have
				// finished using its handle.
				global::System.GC.KeepAlive (p0);
			}
		}
	}
}
