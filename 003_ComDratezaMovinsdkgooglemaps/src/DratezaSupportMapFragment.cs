/*
 * Wraps a Java map fragment class, a subclass of the Google Maps SupportMapFragment, so that .NET
 * code can read and set its floor, z-index, map, layer and style values, manage listeners and
 * trigger camera actions, and so that a .NET subclass can override those members. Every member
 * works in two directions. The managed property or method packs its arguments into
 * JniArgumentValue slots and invokes the Java method through the shared static _members table,
 * using a "name.descriptor" id. A static n_ callback, handed to the runtime by the Get…Handler
 * method named in the member's Register attribute, receives calls coming from Java, finds the
 * managed peer for the Java handle and calls the managed virtual member. The static cb_ fields
 * cache those callbacks once they are built.
 */
using Android.Runtime;
using Com.Drateza.Maps;
using System;
using System.Text;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Java.Interop;


namespace Com.Drateza.Movinsdk_googlemaps
{
    /// <summary>
    /// DoNotGenerateAcw = true means no Java wrapper class is produced for this type itself, so the
    /// Java class named in the attribute must already exist. The three listener interfaces are
    /// satisfied by OnCameraMove, OnCameraMoveStarted and FloorChanged, and each of those forwards
    /// to its Java implementation.
    /// </summary>
    [global::Android.Runtime.Register("com/drateza/movinsdk_googlemaps/DratezaSupportMapFragment", DoNotGenerateAcw = true)]
    public class DratezaSupportMapFragment : global::Android.Gms.Maps.SupportMapFragment, global::Android.Gms.Maps.GoogleMap.IOnCameraMoveListener, global::Android.Gms.Maps.GoogleMap.IOnCameraMoveStartedListener, global::Com.Drateza.Maps.IDratezaFloorChangedListener
    {

        /// <summary>
        /// Gives the base binding machinery the member table for this class, so calls made through
        /// inherited helpers resolve against
        /// com/drateza/movinsdk_googlemaps/DratezaSupportMapFragment and not against a base Java
        /// class.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "jni peer member construction is safe")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers =>
            _members;

        /// <summary>
        /// ThresholdClass and ThresholdType together tell Java.Lang.Object which Java class and
        /// which managed type this binding level stands for. Both read from _members, so they
        /// always agree with the class name in the Register attribute.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "jni peer member construction is safe")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass =>
            _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Returns the managed type recorded in _members, which is DratezaSupportMapFragment itself
        /// and not GetType(), so a subclass still reports this binding level here.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "jni peer member construction is safe")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType =>
            _members.ManagedPeerType;

      
        /// <summary>
        /// Each cb_ field caches the marshaling delegate for one Java member. It stays null until
        /// its Get…Handler first runs, and after that the same delegate is returned every time. The
        /// suffix after the Java name encodes the parameter types: _D stands for one double and _I
        /// for one int.
        /// </summary>
        private static Delegate cb_getCameraPosition;
        private static Delegate cb_getFloor;
        private static Delegate cb_setFloor_D;
        private static Delegate cb_getGoogleMap;
        private static Delegate cb_getImageRendererManager;
        private static Delegate cb_getLastCameraChangeByGesture;
        private static Delegate cb_getDratezaDefaultLabelZIndex;
        private static Delegate cb_setDratezaDefaultLabelZIndex_I;
        private static Delegate cb_getDratezaDefaultMarkerZIndex;
        private static Delegate cb_setDratezaDefaultMarkerZIndex_I;
        private static Delegate cb_getDratezaMap;
        private static Delegate cb_setDratezaMap_Lcom_drateza_maps_DratezaMap_;
        private static Delegate cb_getDratezaMapLayer;
        private static Delegate cb_setDratezaMapLayer_Lcom_drateza_maps_DratezaMapLayer_;
        private static Delegate cb_getDratezaMapStyle;
        private static Delegate cb_setDratezaMapStyle_Lcom_drateza_maps_DratezaMapStyle_;
        private static Delegate cb_getDratezaTileLayerZIndex;
        private static Delegate cb_setDratezaTileLayerZIndex_I;
        private static Delegate cb_getTileLayer;
        private static Delegate cb_getTileProvider;

        /// <summary>
        /// Delegates for the methods, as opposed to the properties above. The long suffixes spell
        /// out the JNI parameter type, so _Lcom_drateza_maps_DratezaMap_ stands for one parameter
        /// of Java type com.drateza.maps.DratezaMap.
        /// </summary>
        private static Delegate cb_addListener_Lcom_drateza_movinsdk_googlemaps_DratezaGMSMapFragmentListener_;
        private static Delegate cb_didSetMap_Lcom_drateza_maps_DratezaMap_;
        private static Delegate cb_didSetMapLayer_Lcom_drateza_maps_DratezaMapLayer_;
        private static Delegate cb_didSetMapStyle_Lcom_drateza_maps_DratezaMapStyle_;
        private static Delegate cb_didSetTileProvider_Lcom_drateza_maps_DratezaTileProvider_;
        private static Delegate cb_fitToMap;
        private static Delegate cb_floorChanged_Lcom_drateza_maps_DratezaTileProvider_D;
        private static Delegate cb_forceInvalidate;
        private static Delegate cb_initializeImageRendererManager;
        private static Delegate cb_log_Ljava_lang_String_;
        private static Delegate cb_onCameraMove;
        private static Delegate cb_onCameraMoveStarted_I;
        private static Delegate cb_removeListener_Lcom_drateza_movinsdk_googlemaps_DratezaGMSMapFragmentListener_;
        private static Delegate cb_zoomOnMap_F;

        /// <summary>
        /// Hides the base class_ref with the JNI class handle of this Java class, read from
        /// _members. Code in this type that needs the class reference therefore gets this class and
        /// not SupportMapFragment's.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// The runtime calls this constructor when it needs a managed wrapper for a Java object
        /// that already exists. transfer says whether this wrapper takes ownership of
        /// javaReference, and no Java constructor runs.
        /// </summary>
        protected DratezaSupportMapFragment(global::System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {

        }

        /// <summary>
        /// Creates a new Java instance through the no-argument Java constructor and binds it to
        /// this managed object. Passing IntPtr.Zero to the base constructor leaves handle creation
        /// to the body.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe DratezaSupportMapFragment() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the peer was already bound before this body ran, for example
            // when Java created the object first and the runtime is activating its managed side.
            // In that case a second Java instance must not be created.
            if (Handle != IntPtr.Zero)
                return;

            // GetType() rather than typeof(DratezaSupportMapFragment) makes a managed subclass
            // instantiate its own Java wrapper class, so Java-side overrides dispatch back into
            // the subclass. "()V" must match a no-argument Java constructor.
            var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // This object takes ownership of the fresh local reference. Binding it before
            // FinishCreateInstance means that the Java constructor call there already has this
            // managed peer to work with.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor selected by "()V" on the instance obtained above. The null
            // argument list matches the empty parameter list in the descriptor.
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }


        /// <summary>
        /// This method is named as a string in the Register attribute of the CameraPosition getter,
        /// and the runtime looks it up by that name when it registers natives. Renaming it without
        /// updating the attribute breaks dispatch from Java to managed code.
        /// </summary>
        private static  Delegate GetGetCameraPositionHandler()
        {
            // The cast fixes the delegate signature, (JNIEnv*, this handle) returning an object
            // handle, which must line up with the descriptor "()L…;" of getCameraPosition.
            if (cb_getCameraPosition == null)
                cb_getCameraPosition = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetCameraPosition);
            return cb_getCameraPosition;
        }

        /// <summary>
        /// Entry point Java uses to reach the managed CameraPosition getter. jnienv is the calling
        /// thread's JNI environment and native__this is the Java receiver.
        /// </summary>
        private static IntPtr n_GetCameraPosition(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because the receiver reference belongs to the Java caller, so
            // the wrapper must not delete it. The ! asserts that a managed peer exists for this
            // handle.
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Reads the property virtually, so a subclass override supplies the value. The
            // wrapper's handle is returned as a new local reference, which Java receives as the
            // method result.
            return JNIEnv.ToLocalJniHandle( __this.CameraPosition);
        }

        public virtual unsafe global::Com.Drateza.Movinsdk_googlemaps.Structs.DratezaCameraPosition CameraPosition
        {
            [global::Android.Runtime.Register ("getCameraPosition", "()Lcom/drateza/movinsdk_googlemaps/structs/DratezaCameraPosition;", "GetGetCameraPositionHandler")]
            get
            {
                // The id is "javaName.descriptor" and must match the Java method exactly, or the
                // lookup fails at call time. For example, "()L…DratezaCameraPosition;" means no
                // arguments and an object return.
                const string __id = "getCameraPosition.()Lcom/drateza/movinsdk_googlemaps/structs/DratezaCameraPosition;";
                // The argument pointer is null because the descriptor takes no parameters. The
                // result holds a JNI local reference to the returned Java object.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // TransferLocalRef makes the returned wrapper responsible for that local
                // reference, so the reference is released instead of piling up in the thread's
                // local reference table.
                return global::Java.Lang.Object.GetObject<global::Com.Drateza.Movinsdk_googlemaps.Structs.DratezaCameraPosition> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Builds the (JNIEnv*, this) callback returning a double for getFloor once, then returns
        /// the cached delegate on later requests.
        /// </summary>
        private static  Delegate GetGetFloorHandler()
        {
            if (cb_getFloor == null)
                cb_getFloor = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, double>)n_GetFloor);
            return cb_getFloor;
        }

        /// <summary>
        /// Primitive results cross JNI directly, so the double returned here needs no handle
        /// conversion.
        /// </summary>
        private static double n_GetFloor(IntPtr jnienv, IntPtr native__this)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.Floor;
        }

        /// <summary>
        /// Same lazy caching as the other handlers; the Action shape (JNIEnv*, this, double)
        /// matches setFloor's "(D)V".
        /// </summary>
        private static  Delegate GetSetFloor_DHandler()
        {
            if (cb_setFloor_D == null)
                cb_setFloor_D = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, double>)n_SetFloor_D);
            return cb_setFloor_D;
        }

        /// <summary>
        /// Java's setFloor(double) lands here. p0 is the new floor value, passed by value and
        /// handed to the managed setter, which a subclass may override.
        /// </summary>
        private static void n_SetFloor_D(IntPtr jnienv, IntPtr native__this, double p0)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Floor = p0;
        }

        /// <summary>
        /// Floor is read and written only through Java getFloor and setFloor. This binding keeps no
        /// copy, so every read goes to the Java object.
        /// </summary>
        public virtual unsafe double Floor
        {
            [global::Android.Runtime.Register ("getFloor", "()D", "GetGetFloorHandler")]
            get
            {
                const string __id = "getFloor.()D";
                return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
            }
            // "(D)V" means one double parameter and no result.
            [global::Android.Runtime.Register ("setFloor", "(D)V", "GetSetFloor_DHandler")]
            set
            {
                const string __id = "setFloor.(D)V";
                // There is one slot because the descriptor lists one parameter. stackalloc keeps
                // the array on the stack for the duration of the call, which is why the member is
                // unsafe.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The double constructor of JniArgumentValue fills the slot as a Java double,
                // matching the D in the descriptor.
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        private static  Delegate GetGetGoogleMapHandler()
        {
            if (cb_getGoogleMap == null)
                cb_getGoogleMap = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetGoogleMap);
            return cb_getGoogleMap;
        }

        /// <summary>
        /// Lets Java obtain the GoogleMap through a managed override. The wrapper's Java handle is
        /// turned into a new local reference for the return value.
        /// </summary>
        private static IntPtr n_GetGoogleMap(IntPtr jnienv, IntPtr native__this)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle( __this.GoogleMap);
        }

        /// <summary>
        /// Returns the Google Maps GoogleMap held by the Java fragment, as a wrapper around the
        /// object that getGoogleMap returns. No setter is bound.
        /// </summary>
        public virtual unsafe global::Android.Gms.Maps.GoogleMap GoogleMap
        {
            [global::Android.Runtime.Register ("getGoogleMap", "()Lcom/google/android/gms/maps/GoogleMap;", "GetGetGoogleMapHandler")]
            get
            {
                const string __id = "getGoogleMap.()Lcom/google/android/gms/maps/GoogleMap;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // GetObject finds or creates a managed wrapper for the handle. A zero handle,
                // meaning Java returned null, yields null.
                return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.GoogleMap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        private static  Delegate GetGetImageRendererManagerHandler()
        {
            if (cb_getImageRendererManager == null)
                cb_getImageRendererManager = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetImageRendererManager);
            return cb_getImageRendererManager;
        }

        private static IntPtr n_GetImageRendererManager(IntPtr jnienv, IntPtr native__this)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle( __this.ImageRendererManager);
        }

        /// <summary>
        /// This getter only reads through getImageRendererManager. It does not call
        /// initializeImageRendererManager, which is bound separately below.
        /// </summary>
        public virtual unsafe global::Com.Drateza.Movinsdk_googlemaps.DratezaGMSImageRendererManager ImageRendererManager
        {
            [global::Android.Runtime.Register ("getImageRendererManager", "()Lcom/drateza/movinsdk_googlemaps/DratezaGMSImageRendererManager;", "GetGetImageRendererManagerHandler")]
            get
            {
                const string __id = "getImageRendererManager.()Lcom/drateza/movinsdk_googlemaps/DratezaGMSImageRendererManager;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Drateza.Movinsdk_googlemaps.DratezaGMSImageRendererManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        private static  Delegate GetGetLastCameraChangeByGestureHandler()
        {
            if (cb_getLastCameraChangeByGesture == null)
                cb_getLastCameraChangeByGesture = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>)n_GetLastCameraChangeByGesture);
            return cb_getLastCameraChangeByGesture;
        }

        /// <summary>
        /// The result crosses JNI as a Java long (J) with no conversion.
        /// </summary>
        private static long n_GetLastCameraChangeByGesture(IntPtr jnienv, IntPtr native__this)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.LastCameraChangeByGesture;
        }

        /// <summary>
        /// Read-only from .NET: only a Java getter is bound, so a subclass can override the getter
        /// but there is no setter.
        /// </summary>
        public virtual unsafe long LastCameraChangeByGesture
        {
            [global::Android.Runtime.Register ("getLastCameraChangeByGesture", "()J", "GetGetLastCameraChangeByGestureHandler")]
            get
            {
                const string __id = "getLastCameraChangeByGesture.()J";
                // "()J" pairs with InvokeVirtualInt64Method. A C# long and a Java long are both
                // 64-bit, so the value comes back unchanged.
                return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
            }
        }

        /// <summary>
        /// Lazily builds and caches the callback for getDratezaDefaultLabelZIndex, in the same
        /// pattern as the floor handlers.
        /// </summary>
        private static  Delegate GetGetDratezaDefaultLabelZIndexHandler()
        {
            if (cb_getDratezaDefaultLabelZIndex == null)
                cb_getDratezaDefaultLabelZIndex = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetDratezaDefaultLabelZIndex);
            return cb_getDratezaDefaultLabelZIndex;
        }

        private static int n_GetDratezaDefaultLabelZIndex(IntPtr jnienv, IntPtr native__this)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.DratezaDefaultLabelZIndex;
        }

        private static  Delegate GetSetDratezaDefaultLabelZIndex_IHandler()
        {
            if (cb_setDratezaDefaultLabelZIndex_I == null)
                cb_setDratezaDefaultLabelZIndex_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetDratezaDefaultLabelZIndex_I);
            return cb_setDratezaDefaultLabelZIndex_I;
        }

        /// <summary>
        /// Receives setDratezaDefaultLabelZIndex from Java and forwards the int unchanged to the
        /// virtual managed setter.
        /// </summary>
        private static void n_SetDratezaDefaultLabelZIndex_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.DratezaDefaultLabelZIndex = p0;
        }

        /// <summary>
        /// The label, marker and tile layer z-index values are plain Java ints. Each has its own
        /// Java getter and setter and its own pair of cached callbacks.
        /// </summary>
        public virtual unsafe int DratezaDefaultLabelZIndex
        {
            [global::Android.Runtime.Register ("getDratezaDefaultLabelZIndex", "()I", "GetGetDratezaDefaultLabelZIndexHandler")]
            get
            {
                const string __id = "getDratezaDefaultLabelZIndex.()I";
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
            [global::Android.Runtime.Register ("setDratezaDefaultLabelZIndex", "(I)V", "GetSetDratezaDefaultLabelZIndex_IHandler")]
            set
            {
                const string __id = "setDratezaDefaultLabelZIndex.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        private static  Delegate GetGetDratezaDefaultMarkerZIndexHandler()
        {
            if (cb_getDratezaDefaultMarkerZIndex == null)
                cb_getDratezaDefaultMarkerZIndex = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetDratezaDefaultMarkerZIndex);
            return cb_getDratezaDefaultMarkerZIndex;
        }

        private static int n_GetDratezaDefaultMarkerZIndex(IntPtr jnienv, IntPtr native__this)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.DratezaDefaultMarkerZIndex;
        }

        private static  Delegate GetSetDratezaDefaultMarkerZIndex_IHandler()
        {
            if (cb_setDratezaDefaultMarkerZIndex_I == null)
                cb_setDratezaDefaultMarkerZIndex_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetDratezaDefaultMarkerZIndex_I);
            return cb_setDratezaDefaultMarkerZIndex_I;
        }

        private static void n_SetDratezaDefaultMarkerZIndex_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.DratezaDefaultMarkerZIndex = p0;
        }

        /// <summary>
        /// Same int get and set pattern as the label z-index, bound to
        /// getDratezaDefaultMarkerZIndex and setDratezaDefaultMarkerZIndex.
        /// </summary>
        public virtual unsafe int DratezaDefaultMarkerZIndex
        {
            [global::Android.Runtime.Register ("getDratezaDefaultMarkerZIndex", "()I", "GetGetDratezaDefaultMarkerZIndexHandler")]
            get
            {
                const string __id = "getDratezaDefaultMarkerZIndex.()I";
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
            [global::Android.Runtime.Register ("setDratezaDefaultMarkerZIndex", "(I)V", "GetSetDratezaDefaultMarkerZIndex_IHandler")]
            set
            {
                const string __id = "setDratezaDefaultMarkerZIndex.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        private static  Delegate GetGetDratezaMapHandler()
        {
            if (cb_getDratezaMap == null)
                cb_getDratezaMap = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetDratezaMap);
            return cb_getDratezaMap;
        }

        /// <summary>
        /// Java getDratezaMap is dispatched to the managed getter here. The returned handle is a
        /// new local reference that Java uses and frees.
        /// </summary>
        private static IntPtr n_GetDratezaMap(IntPtr jnienv, IntPtr native__this)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle( __this.DratezaMap);
        }

        private static  Delegate GetSetDratezaMap_Lcom_drateza_maps_DratezaMap_Handler()
        {
            if (cb_setDratezaMap_Lcom_drateza_maps_DratezaMap_ == null)
                cb_setDratezaMap_Lcom_drateza_maps_DratezaMap_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetDratezaMap_Lcom_drateza_maps_DratezaMap_);
            return cb_setDratezaMap_Lcom_drateza_maps_DratezaMap_;
        }

        /// <summary>
        /// Receives setDratezaMap calls from Java and forwards the argument to the managed setter.
        /// A Java null arrives as a zero handle and reaches the setter as null.
        /// </summary>
        private static void n_SetDratezaMap_Lcom_drateza_maps_DratezaMap_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // DoNotTransfer again: the argument reference belongs to the Java frame, so the
            // wrapper only borrows it.
            var p0 = global::Java.Lang.Object.GetObject<Com.Drateza.Maps.DratezaMap>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.DratezaMap = p0;
        }

        /// <summary>
        /// Object-valued property backed by Java getDratezaMap and setDratezaMap. DratezaMapLayer
        /// and DratezaMapStyle below follow the same setter pattern.
        /// </summary>
        public virtual unsafe global::Com.Drateza.Maps.DratezaMap DratezaMap
        {
            [global::Android.Runtime.Register ("getDratezaMap", "()Lcom/drateza/maps/DratezaMap;", "GetGetDratezaMapHandler")]
            get
            {
                const string __id = "getDratezaMap.()Lcom/drateza/maps/DratezaMap;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setDratezaMap", "(Lcom/drateza/maps/DratezaMap;)V", "GetSetDratezaMap_Lcom_drateza_maps_DratezaMap_Handler")]
            set
            {
                const string __id = "setDratezaMap.(Lcom/drateza/maps/DratezaMap;)V";
                // The try/finally guarantees that the KeepAlive runs even if the Java call throws.
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null value is sent as IntPtr.Zero, which Java sees as null. Otherwise the
                    // wrapper's own handle is passed and no new reference is created.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps value reachable until the JNI call returns, so the garbage collector
                    // cannot collect the wrapper and release its handle while Java is still using
                    // it.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        private static  Delegate GetGetDratezaMapLayerHandler()
        {
            if (cb_getDratezaMapLayer == null)
                cb_getDratezaMapLayer = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetDratezaMapLayer);
            return cb_getDratezaMapLayer;
        }

        private static IntPtr n_GetDratezaMapLayer(IntPtr jnienv, IntPtr native__this)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle( __this.DratezaMapLayer);
        }

        private static  Delegate GetSetDratezaMapLayer_Lcom_drateza_maps_DratezaMapLayer_Handler()
        {
            if (cb_setDratezaMapLayer_Lcom_drateza_maps_DratezaMapLayer_ == null)
                cb_setDratezaMapLayer_Lcom_drateza_maps_DratezaMapLayer_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetDratezaMapLayer_Lcom_drateza_maps_DratezaMapLayer_);
            return cb_setDratezaMapLayer_Lcom_drateza_maps_DratezaMapLayer_;
        }

        /// <summary>
        /// Java's setDratezaMapLayer call comes through here. The layer handle is borrowed, wrapped
        /// and passed to the managed setter.
        /// </summary>
        private static void n_SetDratezaMapLayer_Lcom_drateza_maps_DratezaMapLayer_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Com.Drateza.Maps.DratezaMapLayer>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.DratezaMapLayer = p0;
        }

        /// <summary>
        /// Map layer property backed by getDratezaMapLayer and setDratezaMapLayer. Null handling
        /// and KeepAlive match DratezaMap.
        /// </summary>
        public virtual unsafe global::Com.Drateza.Maps.DratezaMapLayer DratezaMapLayer
        {
            [global::Android.Runtime.Register ("getDratezaMapLayer", "()Lcom/drateza/maps/DratezaMapLayer;", "GetGetDratezaMapLayerHandler")]
            get
            {
                const string __id = "getDratezaMapLayer.()Lcom/drateza/maps/DratezaMapLayer;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMapLayer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setDratezaMapLayer", "(Lcom/drateza/maps/DratezaMapLayer;)V", "GetSetDratezaMapLayer_Lcom_drateza_maps_DratezaMapLayer_Handler")]
            set
            {
                const string __id = "setDratezaMapLayer.(Lcom/drateza/maps/DratezaMapLayer;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // The layer handle, or IntPtr.Zero for null, fills the single slot described
                    // by "(Lcom/drateza/maps/DratezaMapLayer;)V".
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        private static  Delegate GetGetDratezaMapStyleHandler()
        {
            if (cb_getDratezaMapStyle == null)
                cb_getDratezaMapStyle = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetDratezaMapStyle);
            return cb_getDratezaMapStyle;
        }

        private static IntPtr n_GetDratezaMapStyle(IntPtr jnienv, IntPtr native__this)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle( __this.DratezaMapStyle);
        }

        private static  Delegate GetSetDratezaMapStyle_Lcom_drateza_maps_DratezaMapStyle_Handler()
        {
            if (cb_setDratezaMapStyle_Lcom_drateza_maps_DratezaMapStyle_ == null)
                cb_setDratezaMapStyle_Lcom_drateza_maps_DratezaMapStyle_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetDratezaMapStyle_Lcom_drateza_maps_DratezaMapStyle_);
            return cb_setDratezaMapStyle_Lcom_drateza_maps_DratezaMapStyle_;
        }

        /// <summary>
        /// Java's setDratezaMapStyle call comes through here and is forwarded to the managed setter
        /// with a borrowed wrapper.
        /// </summary>
        private static void n_SetDratezaMapStyle_Lcom_drateza_maps_DratezaMapStyle_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Com.Drateza.Maps.DratezaMapStyle>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.DratezaMapStyle = p0;
        }

        /// <summary>
        /// Map style property backed by getDratezaMapStyle and setDratezaMapStyle, using the same
        /// object-handle pattern as DratezaMap.
        /// </summary>
        public virtual unsafe global::Com.Drateza.Maps.DratezaMapStyle DratezaMapStyle
        {
            [global::Android.Runtime.Register ("getDratezaMapStyle", "()Lcom/drateza/maps/DratezaMapStyle;", "GetGetDratezaMapStyleHandler")]
            get
            {
                const string __id = "getDratezaMapStyle.()Lcom/drateza/maps/DratezaMapStyle;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMapStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setDratezaMapStyle", "(Lcom/drateza/maps/DratezaMapStyle;)V", "GetSetDratezaMapStyle_Lcom_drateza_maps_DratezaMapStyle_Handler")]
            set
            {
                const string __id = "setDratezaMapStyle.(Lcom/drateza/maps/DratezaMapStyle;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        private static  Delegate GetGetDratezaTileLayerZIndexHandler()
        {
            if (cb_getDratezaTileLayerZIndex == null)
                cb_getDratezaTileLayerZIndex = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetDratezaTileLayerZIndex);
            return cb_getDratezaTileLayerZIndex;
        }

        private static int n_GetDratezaTileLayerZIndex(IntPtr jnienv, IntPtr native__this)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.DratezaTileLayerZIndex;
        }

        private static  Delegate GetSetDratezaTileLayerZIndex_IHandler()
        {
            if (cb_setDratezaTileLayerZIndex_I == null)
                cb_setDratezaTileLayerZIndex_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetDratezaTileLayerZIndex_I);
            return cb_setDratezaTileLayerZIndex_I;
        }

        /// <summary>
        /// Forwards Java's setDratezaTileLayerZIndex int to the virtual managed setter.
        /// </summary>
        private static void n_SetDratezaTileLayerZIndex_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.DratezaTileLayerZIndex = p0;
        }

        /// <summary>
        /// Tile layer z-index, a Java int read and written through its own getter and setter. It is
        /// separate from the label and marker z-index values.
        /// </summary>
        public virtual unsafe int DratezaTileLayerZIndex
        {
            [global::Android.Runtime.Register ("getDratezaTileLayerZIndex", "()I", "GetGetDratezaTileLayerZIndexHandler")]
            get
            {
                const string __id = "getDratezaTileLayerZIndex.()I";
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
            [global::Android.Runtime.Register ("setDratezaTileLayerZIndex", "(I)V", "GetSetDratezaTileLayerZIndex_IHandler")]
            set
            {
                const string __id = "setDratezaTileLayerZIndex.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        private static  Delegate GetGetTileLayerHandler()
        {
            if (cb_getTileLayer == null)
                cb_getTileLayer = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetTileLayer);
            return cb_getTileLayer;
        }

        /// <summary>
        /// Returns the managed TileLayer value to Java as a new local reference.
        /// </summary>
        private static IntPtr n_GetTileLayer(IntPtr jnienv, IntPtr native__this)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle( __this.TileLayer);
        }

        /// <summary>
        /// Typed as Java.Lang.Object because the descriptor of the Java getter returns
        /// java.lang.Object. Callers must convert the wrapper themselves if they need a narrower
        /// type.
        /// </summary>
        public virtual unsafe global::Java.Lang.Object TileLayer
        {
            [global::Android.Runtime.Register ("getTileLayer", "()Ljava/lang/Object;", "GetGetTileLayerHandler")]
            get
            {
                const string __id = "getTileLayer.()Ljava/lang/Object;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Any non-null result is wrapped as Java.Lang.Object, the type this call asks for.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        private static  Delegate GetGetTileProviderHandler()
        {
            if (cb_getTileProvider == null)
                cb_getTileProvider = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetTileProvider);
            return cb_getTileProvider;
        }

        private static IntPtr n_GetTileProvider(IntPtr jnienv, IntPtr native__this)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle( __this.TileProvider);
        }

        /// <summary>
        /// Read-only: Java exposes getTileProvider but no setter here. DidSetTileProvider and
        /// FloorChanged are the members that receive a tile provider.
        /// </summary>
        public virtual unsafe global::Com.Drateza.Maps.DratezaTileProvider TileProvider
        {
            [global::Android.Runtime.Register ("getTileProvider", "()Lcom/drateza/maps/DratezaTileProvider;", "GetGetTileProviderHandler")]
            get
            {
                const string __id = "getTileProvider.()Lcom/drateza/maps/DratezaTileProvider;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaTileProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        private static  Delegate GetAddListener_Lcom_drateza_movinsdk_googlemaps_DratezaGMSMapFragmentListener_Handler()
        {
            if (cb_addListener_Lcom_drateza_movinsdk_googlemaps_DratezaGMSMapFragmentListener_ == null)
                cb_addListener_Lcom_drateza_movinsdk_googlemaps_DratezaGMSMapFragmentListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_AddListener_Lcom_drateza_movinsdk_googlemaps_DratezaGMSMapFragmentListener_);
            return cb_addListener_Lcom_drateza_movinsdk_googlemaps_DratezaGMSMapFragmentListener_;
        }

        /// <summary>
        /// Entry for Java addListener calls that reach a managed override of AddListener.
        /// </summary>
        private static void n_AddListener_Lcom_drateza_movinsdk_googlemaps_DratezaGMSMapFragmentListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The listener arrives as a borrowed handle and is resolved to an object typed as
            // IDratezaGMSMapFragmentListener before being passed on.
            var p0 = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.IDratezaGMSMapFragmentListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AddListener(p0);
        }

        /// <summary>
        /// Registers p0 with the Java fragment through addListener. This binding stores no
        /// reference to p0 after the call returns.
        /// </summary>
        [global::Android.Runtime.Register ("addListener", "(Lcom/drateza/movinsdk_googlemaps/DratezaGMSMapFragmentListener;)V", "GetAddListener_Lcom_drateza_movinsdk_googlemaps_DratezaGMSMapFragmentListener_Handler")]
        public virtual unsafe void AddListener (global::Com.Drateza.Movinsdk_googlemaps.IDratezaGMSMapFragmentListener? p0)
        {
            const string __id = "addListener.(Lcom/drateza/movinsdk_googlemaps/DratezaGMSMapFragmentListener;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The interface is cast to Java.Lang.Object to reach its handle. A listener that
                // is not a Java.Lang.Object makes this explicit cast throw InvalidCastException.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the listener wrapper alive until Java has received its handle.
                global::System.GC.KeepAlive (p0);
            }
        }

        private static  Delegate GetDidSetMap_Lcom_drateza_maps_DratezaMap_Handler()
        {
            if (cb_didSetMap_Lcom_drateza_maps_DratezaMap_ == null)
                cb_didSetMap_Lcom_drateza_maps_DratezaMap_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_DidSetMap_Lcom_drateza_maps_DratezaMap_);
            return cb_didSetMap_Lcom_drateza_maps_DratezaMap_;
        }

        /// <summary>
        /// Java's didSetMap calls reach the managed DidSetMap here, so a subclass override sees
        /// them too.
        /// </summary>
        private static void n_DidSetMap_Lcom_drateza_maps_DratezaMap_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Com.Drateza.Maps.DratezaMap>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.DidSetMap(p0);
        }

        /// <summary>
        /// Passes p0 to Java didSetMap. When a subclass overrides this method, the Java
        /// implementation runs only if the override calls base.
        /// </summary>
        [global::Android.Runtime.Register ("didSetMap", "(Lcom/drateza/maps/DratezaMap;)V", "GetDidSetMap_Lcom_drateza_maps_DratezaMap_Handler")]
        public virtual unsafe void DidSetMap (global::Com.Drateza.Maps.DratezaMap? p0)
        {
            const string __id = "didSetMap.(Lcom/drateza/maps/DratezaMap;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        private static  Delegate GetDidSetMapLayer_Lcom_drateza_maps_DratezaMapLayer_Handler()
        {
            if (cb_didSetMapLayer_Lcom_drateza_maps_DratezaMapLayer_ == null)
                cb_didSetMapLayer_Lcom_drateza_maps_DratezaMapLayer_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_DidSetMapLayer_Lcom_drateza_maps_DratezaMapLayer_);
            return cb_didSetMapLayer_Lcom_drateza_maps_DratezaMapLayer_;
        }

        private static void n_DidSetMapLayer_Lcom_drateza_maps_DratezaMapLayer_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Com.Drateza.Maps.DratezaMapLayer>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.DidSetMapLayer(p0);
        }

        /// <summary>
        /// Forwards the layer to Java didSetMapLayer with the usual null-to-IntPtr.Zero conversion
        /// and KeepAlive.
        /// </summary>
        [global::Android.Runtime.Register ("didSetMapLayer", "(Lcom/drateza/maps/DratezaMapLayer;)V", "GetDidSetMapLayer_Lcom_drateza_maps_DratezaMapLayer_Handler")]
        public virtual unsafe void DidSetMapLayer (global::Com.Drateza.Maps.DratezaMapLayer? p0)
        {
            const string __id = "didSetMapLayer.(Lcom/drateza/maps/DratezaMapLayer;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        private static  Delegate GetDidSetMapStyle_Lcom_drateza_maps_DratezaMapStyle_Handler()
        {
            if (cb_didSetMapStyle_Lcom_drateza_maps_DratezaMapStyle_ == null)
                cb_didSetMapStyle_Lcom_drateza_maps_DratezaMapStyle_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_DidSetMapStyle_Lcom_drateza_maps_DratezaMapStyle_);
            return cb_didSetMapStyle_Lcom_drateza_maps_DratezaMapStyle_;
        }

        private static void n_DidSetMapStyle_Lcom_drateza_maps_DratezaMapStyle_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Com.Drateza.Maps.DratezaMapStyle>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.DidSetMapStyle(p0);
        }

        /// <summary>
        /// Forwards the style to Java didSetMapStyle. The argument handling is the same as in
        /// DidSetMap.
        /// </summary>
        [global::Android.Runtime.Register ("didSetMapStyle", "(Lcom/drateza/maps/DratezaMapStyle;)V", "GetDidSetMapStyle_Lcom_drateza_maps_DratezaMapStyle_Handler")]
        public virtual unsafe void DidSetMapStyle (global::Com.Drateza.Maps.DratezaMapStyle? p0)
        {
            const string __id = "didSetMapStyle.(Lcom/drateza/maps/DratezaMapStyle;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        private static  Delegate GetDidSetTileProvider_Lcom_drateza_maps_DratezaTileProvider_Handler()
        {
            if (cb_didSetTileProvider_Lcom_drateza_maps_DratezaTileProvider_ == null)
                cb_didSetTileProvider_Lcom_drateza_maps_DratezaTileProvider_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_DidSetTileProvider_Lcom_drateza_maps_DratezaTileProvider_);
            return cb_didSetTileProvider_Lcom_drateza_maps_DratezaTileProvider_;
        }

        private static void n_DidSetTileProvider_Lcom_drateza_maps_DratezaTileProvider_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Com.Drateza.Maps.DratezaTileProvider>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.DidSetTileProvider(p0);
        }

        /// <summary>
        /// Forwards the provider to Java didSetTileProvider. A null provider is sent as a Java
        /// null.
        /// </summary>
        [global::Android.Runtime.Register ("didSetTileProvider", "(Lcom/drateza/maps/DratezaTileProvider;)V", "GetDidSetTileProvider_Lcom_drateza_maps_DratezaTileProvider_Handler")]
        public virtual unsafe void DidSetTileProvider (global::Com.Drateza.Maps.DratezaTileProvider? p0)
        {
            const string __id = "didSetTileProvider.(Lcom/drateza/maps/DratezaTileProvider;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        private static  Delegate GetFitToMapHandler()
        {
            if (cb_fitToMap == null)
                cb_fitToMap = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>) n_FitToMap);
            return cb_fitToMap;
        }

        /// <summary>
        /// Java's fitToMap call reaches the managed FitToMap here. There are no arguments to
        /// convert.
        /// </summary>
        private static void n_FitToMap(IntPtr jnienv, IntPtr native__this)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.FitToMap();
        }

        /// <summary>
        /// No arguments and no result: the call is forwarded as it is, so any effect on the camera
        /// happens inside the Java implementation.
        /// </summary>
        [global::Android.Runtime.Register ("fitToMap", "()V", "GetFitToMapHandler")]
        public virtual unsafe void FitToMap ()
        {
            const string __id = "fitToMap.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        /// <summary>
        /// The signature (JNIEnv*, this, provider handle, double) matches
        /// "(Lcom/drateza/maps/DratezaTileProvider;D)V": the object comes before the double, in the
        /// same order as the descriptor.
        /// </summary>
        private static  Delegate GetFloorChanged_Lcom_drateza_maps_DratezaTileProvider_DHandler()
        {
            if (cb_floorChanged_Lcom_drateza_maps_DratezaTileProvider_D == null)
                cb_floorChanged_Lcom_drateza_maps_DratezaTileProvider_D = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, double>)n_FloorChanged_Lcom_drateza_maps_DratezaTileProvider_D);
            return cb_floorChanged_Lcom_drateza_maps_DratezaTileProvider_D;
        }

        /// <summary>
        /// Receives floor changes from Java. The provider handle is borrowed and wrapped, and the
        /// double p1 is passed on unchanged.
        /// </summary>
        private static void n_FloorChanged_Lcom_drateza_maps_DratezaTileProvider_D(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Com.Drateza.Maps.DratezaTileProvider>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.FloorChanged(p0, p1);
        }

        /// <summary>
        /// Implements the floor-changed listener interface by forwarding the tile provider and the
        /// floor value to Java floorChanged.
        /// </summary>
        [global::Android.Runtime.Register ("floorChanged", "(Lcom/drateza/maps/DratezaTileProvider;D)V", "GetFloorChanged_Lcom_drateza_maps_DratezaTileProvider_DHandler")]
        public virtual unsafe void FloorChanged (global::Com.Drateza.Maps.DratezaTileProvider? p0, double p1)
        {
            const string __id = "floorChanged.(Lcom/drateza/maps/DratezaTileProvider;D)V";
            try {
                // Two slots for two parameters. Slot 0 holds the provider handle or IntPtr.Zero
                // and slot 1 holds the double, in the order the descriptor lists them.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue (p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Only p0 needs KeepAlive, because p1 is a copied double with no JNI handle.
                global::System.GC.KeepAlive (p0);
            }
        }

        private static  Delegate GetForceInvalidateHandler()
        {
            if (cb_forceInvalidate == null)
                cb_forceInvalidate = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>) n_ForceInvalidate);
            return cb_forceInvalidate;
        }

        /// <summary>
        /// Java's forceInvalidate call reaches the managed ForceInvalidate here, so a subclass
        /// override sees it.
        /// </summary>
        private static void n_ForceInvalidate(IntPtr jnienv, IntPtr native__this)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ForceInvalidate();
        }

        /// <summary>
        /// Forwards a bare call to Java forceInvalidate, with no arguments and no result.
        /// </summary>
        [global::Android.Runtime.Register ("forceInvalidate", "()V", "GetForceInvalidateHandler")]
        public virtual unsafe void ForceInvalidate ()
        {
            const string __id = "forceInvalidate.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        private static  Delegate GetInitializeImageRendererManagerHandler()
        {
            if (cb_initializeImageRendererManager == null)
                cb_initializeImageRendererManager = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>) n_InitializeImageRendererManager);
            return cb_initializeImageRendererManager;
        }

        /// <summary>
        /// Java's initializeImageRendererManager reaches the managed method here.
        /// </summary>
        private static void n_InitializeImageRendererManager(IntPtr jnienv, IntPtr native__this)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.InitializeImageRendererManager();
        }

        /// <summary>
        /// Calls Java initializeImageRendererManager. ImageRendererManager reads its state only
        /// through the separate getter.
        /// </summary>
        [global::Android.Runtime.Register ("initializeImageRendererManager", "()V", "GetInitializeImageRendererManagerHandler")]
        public virtual unsafe void InitializeImageRendererManager ()
        {
            const string __id = "initializeImageRendererManager.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        private static  Delegate GetLog_Ljava_lang_String_Handler()
        {
            if (cb_log_Ljava_lang_String_ == null)
                cb_log_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_Log_Ljava_lang_String_);
            return cb_log_Ljava_lang_String_;
        }

        /// <summary>
        /// Java's log calls with a string argument land here and reach the managed Log, so a
        /// subclass can intercept them.
        /// </summary>
        private static void n_Log_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // GetString copies the characters of the Java string into a .NET string. DoNotTransfer
            // leaves the caller's reference alone.
            string? p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Log(p0);
        }

        /// <summary>
        /// Protected, so only this class and its subclasses can send text to Java log. A subclass
        /// may override it to capture messages that come from Java as well.
        /// </summary>
        [global::Android.Runtime.Register ("log", "(Ljava/lang/String;)V", "GetLog_Ljava_lang_String_Handler")]
        protected virtual unsafe void Log (string? p0)
        {
            const string __id = "log.(Ljava/lang/String;)V";
            // NewString creates a Java string and a local reference that this method owns. This
            // differs from the object parameters elsewhere, which reuse the wrapper's existing
            // handle.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // The reference is deleted in finally because nothing else owns it. Without this,
                // each Log call would leave a local reference behind until the thread returns to
                // Java.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        private static  Delegate GetOnCameraMoveHandler()
        {
            if (cb_onCameraMove == null)
                cb_onCameraMove = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>) n_OnCameraMove);
            return cb_onCameraMove;
        }

        /// <summary>
        /// Google Maps calls onCameraMove on the Java object, and this callback routes the call to
        /// the managed OnCameraMove when it is overridden.
        /// </summary>
        private static void n_OnCameraMove(IntPtr jnienv, IntPtr native__this)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnCameraMove();
        }

        /// <summary>
        /// Satisfies GoogleMap.IOnCameraMoveListener. Google Maps calls it repeatedly while the
        /// camera moves, and each call is forwarded to the Java implementation.
        /// </summary>
        [global::Android.Runtime.Register ("onCameraMove", "()V", "GetOnCameraMoveHandler")]
        public virtual unsafe void OnCameraMove ()
        {
            const string __id = "onCameraMove.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        private static  Delegate GetOnCameraMoveStarted_IHandler()
        {
            if (cb_onCameraMoveStarted_I == null)
                cb_onCameraMoveStarted_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_OnCameraMoveStarted_I);
            return cb_onCameraMoveStarted_I;
        }

        /// <summary>
        /// p0 is the reason code that Google Maps supplies when a camera move starts, passed
        /// straight through as an int.
        /// </summary>
        private static void n_OnCameraMoveStarted_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnCameraMoveStarted(p0);
        }

        /// <summary>
        /// Satisfies GoogleMap.IOnCameraMoveStartedListener by passing the reason code to Java
        /// onCameraMoveStarted.
        /// </summary>
        [global::Android.Runtime.Register ("onCameraMoveStarted", "(I)V", "GetOnCameraMoveStarted_IHandler")]
        public virtual unsafe void OnCameraMoveStarted (int p0)
        {
            const string __id = "onCameraMoveStarted.(I)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        private static  Delegate GetRemoveListener_Lcom_drateza_movinsdk_googlemaps_DratezaGMSMapFragmentListener_Handler()
        {
            if (cb_removeListener_Lcom_drateza_movinsdk_googlemaps_DratezaGMSMapFragmentListener_ == null)
                cb_removeListener_Lcom_drateza_movinsdk_googlemaps_DratezaGMSMapFragmentListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_RemoveListener_Lcom_drateza_movinsdk_googlemaps_DratezaGMSMapFragmentListener_);
            return cb_removeListener_Lcom_drateza_movinsdk_googlemaps_DratezaGMSMapFragmentListener_;
        }

        /// <summary>
        /// Entry for Java removeListener calls. The listener is resolved the same way as in the
        /// addListener callback.
        /// </summary>
        private static void n_RemoveListener_Lcom_drateza_movinsdk_googlemaps_DratezaGMSMapFragmentListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.IDratezaGMSMapFragmentListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.RemoveListener(p0);
        }

        /// <summary>
        /// Passes p0 to Java removeListener, using the same handle conversion and KeepAlive as
        /// AddListener.
        /// </summary>
        [global::Android.Runtime.Register ("removeListener", "(Lcom/drateza/movinsdk_googlemaps/DratezaGMSMapFragmentListener;)V", "GetRemoveListener_Lcom_drateza_movinsdk_googlemaps_DratezaGMSMapFragmentListener_Handler")]
        public virtual unsafe void RemoveListener (global::Com.Drateza.Movinsdk_googlemaps.IDratezaGMSMapFragmentListener? p0)
        {
            const string __id = "removeListener.(Lcom/drateza/movinsdk_googlemaps/DratezaGMSMapFragmentListener;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Caches the (JNIEnv*, this, float) callback for zoomOnMap after its first creation.
        /// </summary>
        private static  Delegate GetZoomOnMap_FHandler()
        {
            if (cb_zoomOnMap_F == null)
                cb_zoomOnMap_F = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, float>)n_ZoomOnMap_F);
            return cb_zoomOnMap_F;
        }

        /// <summary>
        /// The float arrives as a Java float (F) and is forwarded unchanged to ZoomOnMap.
        /// </summary>
        private static void n_ZoomOnMap_F(IntPtr jnienv, IntPtr native__this, float p0)
        {
            Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment __this = global::Java.Lang.Object.GetObject<Com.Drateza.Movinsdk_googlemaps.DratezaSupportMapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ZoomOnMap(p0);
        }

        /// <summary>
        /// Sends the float p0 to Java zoomOnMap. "(F)V" means one float parameter and no result.
        /// </summary>
        [global::Android.Runtime.Register ("zoomOnMap", "(F)V", "GetZoomOnMap_FHandler")]
        public virtual unsafe void ZoomOnMap (float p0)
        {
            const string __id = "zoomOnMap.(F)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // The float constructor of JniArgumentValue keeps the argument as a Java float, not a
            // double.
            __args [0] = new JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Returns a new IDratezaGMSMapFragmentListenerImplementor constructed with this fragment.
        /// </summary>
        private IDratezaGMSMapFragmentListenerImplementor __CreateIDratezaGMSMapFragmentListenerImplementor()
        {
            return new IDratezaGMSMapFragmentListenerImplementor (this);
        }

        /// <summary>
        /// The single table from which every id in this class is resolved, keyed by the JNI class
        /// name and this managed type. It is the only static field with an initializer, so it is
        /// set during type initialization, before any member can use it.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/drateza/movinsdk_googlemaps/DratezaSupportMapFragment", typeof(DratezaSupportMapFragment));
    }
}
