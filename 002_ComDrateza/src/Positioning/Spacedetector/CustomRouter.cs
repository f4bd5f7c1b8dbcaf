/*
 * Wraps a Java router that is built from a map and returns routes between floor positions. The
 * managed members `Map`, `TryGetRoute` and `TryGetShortestRoute` pass each argument's JNI handle
 * to the Java method with the matching signature. A null argument is passed as a zero handle. The
 * returned local reference is wrapped as a managed object, and that object takes over the
 * reference. The static `n_` methods carry calls the other way, from Java into managed overrides
 * in a subclass: each unwraps the Java arguments into their managed peers first. Their delegates
 * are built once on demand and cached in static fields. Everything goes through the static
 * `_members` table bound to the Java class name.
 */
using Android.Runtime;
using Com.Drateza.Maps;
using Com.Drateza.Positioning;
using System;
using System.Diagnostics;
using System.ComponentModel;
using Java.Interop;

namespace Com.Drateza.Positioning.Spacedetector
{
    [global::Android.Runtime.Register("com/drateza/positioning/spacedetector/CustomRouter", DoNotGenerateAcw = true)]
    public partial class CustomRouter : global::Java.Lang.Object
    {
        /// <summary>
        /// Caches method IDs by signature string; a signature that does not match the Java class
        /// exactly makes the lookup fail at call time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/drateza/positioning/spacedetector/CustomRouter", typeof(global::Com.Drateza.Positioning.Spacedetector.CustomRouter));

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers? JniPeerMembers => _members;

        /// <summary>
        /// Raw JNI class handle for other code in this assembly.
        /// </summary>
        internal static new IntPtr class_ref {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference; `transfer` decides whether this wrapper takes over
        /// that reference.
        /// </summary>
        protected CustomRouter(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register (".ctor", "(Lcom/drateza/maps/DratezaMap;)V", "")]
        public unsafe CustomRouter (global::Com.Drateza.Maps.DratezaMap? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already bound, so construction stops here
            // and no second object is made.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The map's own handle is passed directly, or a zero handle when `p0` is null. No
                // temporary reference is made, so the finally block has nothing to delete.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/drateza/maps/DratezaMap;)V", GetType (), __args);
                // The handle is set between allocation and the Java constructor call, so `this` is
                // bound before `FinishCreateInstance` receives it.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/drateza/maps/DratezaMap;)V", this, __args);
            } finally {
                // Keeps the map wrapper, and so the handle passed above, alive until the Java
                // constructor returns.
                GC.KeepAlive (p0);
            }
        }

        static Delegate? cb_getMap;
#pragma warning disable 0169
        /// <summary>
        /// Referenced by the `Register` attribute on `Map`; the delegate is created on the first
        /// request and reused after that.
        /// </summary>
        static Delegate GetGetMapHandler ()
        {
            if (cb_getMap == null)
                cb_getMap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMap);
            return cb_getMap;
        }

        static IntPtr n_GetMap (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Drateza.Positioning.Spacedetector.CustomRouter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns a new local reference to the Java object behind the managed `Map`, for the
            // Java caller to use.
            return JNIEnv.ToLocalJniHandle (__this.Map);
        }
#pragma warning restore 0169

        public virtual unsafe global::Com.Drateza.Maps.DratezaMap? Map {
            [Register ("getMap", "()Lcom/drateza/maps/DratezaMap;", "GetGetMapHandler")]
            get {
                const string __id = "getMap.()Lcom/drateza/maps/DratezaMap;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Returns the managed peer for the result, or a new wrapper around it, and
                // `TransferLocalRef` hands the call's local reference to that wrapper.
                return global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The field name spells out the JNI parameter types, so each Java overload gets its own
        /// cached delegate.
        /// </summary>
        static Delegate? cb_tryGetRoute_Lcom_drateza_maps_FloorPosition_Lcom_drateza_maps_DratezaEntity_Lcom_drateza_maps_FloorPosition_Lcom_drateza_maps_DratezaEntity_D;
#pragma warning disable 0169
        static Delegate GetTryGetRoute_Lcom_drateza_maps_FloorPosition_Lcom_drateza_maps_DratezaEntity_Lcom_drateza_maps_FloorPosition_Lcom_drateza_maps_DratezaEntity_DHandler ()
        {
            if (cb_tryGetRoute_Lcom_drateza_maps_FloorPosition_Lcom_drateza_maps_DratezaEntity_Lcom_drateza_maps_FloorPosition_Lcom_drateza_maps_DratezaEntity_D == null)
                cb_tryGetRoute_Lcom_drateza_maps_FloorPosition_Lcom_drateza_maps_DratezaEntity_Lcom_drateza_maps_FloorPosition_Lcom_drateza_maps_DratezaEntity_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLD_L) n_TryGetRoute_Lcom_drateza_maps_FloorPosition_Lcom_drateza_maps_DratezaEntity_Lcom_drateza_maps_FloorPosition_Lcom_drateza_maps_DratezaEntity_D);
            return cb_tryGetRoute_Lcom_drateza_maps_FloorPosition_Lcom_drateza_maps_DratezaEntity_Lcom_drateza_maps_FloorPosition_Lcom_drateza_maps_DratezaEntity_D;
        }

        /// <summary>
        /// `p0` to `p3` are unwrapped into their managed peers without taking their references. The
        /// double `p4` arrives as a plain value.
        /// </summary>
        static IntPtr n_TryGetRoute_Lcom_drateza_maps_FloorPosition_Lcom_drateza_maps_DratezaEntity_Lcom_drateza_maps_FloorPosition_Lcom_drateza_maps_DratezaEntity_D (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, double p4)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Drateza.Positioning.Spacedetector.CustomRouter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Com.Drateza.Maps.FloorPosition> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            var p1 = global::Java.Lang.Object.GetObject<Com.Drateza.Maps.DratezaEntity> (native_p1, JniHandleOwnership.DoNotTransfer)!;
            var p2 = global::Java.Lang.Object.GetObject<Com.Drateza.Maps.FloorPosition> (native_p2, JniHandleOwnership.DoNotTransfer)!;
            var p3 = global::Java.Lang.Object.GetObject<Com.Drateza.Maps.DratezaEntity> (native_p3, JniHandleOwnership.DoNotTransfer)!;
            // The managed result is turned into a new local reference, which becomes the Java
            // method's return value.
            return JNIEnv.ToLocalJniHandle (__this.TryGetRoute (p0, p1, p2, p3, p4));
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("tryGetRoute", "(Lcom/drateza/maps/FloorPosition;Lcom/drateza/maps/DratezaEntity;Lcom/drateza/maps/FloorPosition;Lcom/drateza/maps/DratezaEntity;D)Lcom/drateza/positioning/spacedetector/CustomRoute;", "GetTryGetRoute_Lcom_drateza_maps_FloorPosition_Lcom_drateza_maps_DratezaEntity_Lcom_drateza_maps_FloorPosition_Lcom_drateza_maps_DratezaEntity_DHandler")]
        public virtual unsafe global::Com.Drateza.Positioning.Spacedetector.CustomRoute TryGetRoute (global::Com.Drateza.Maps.FloorPosition p0, global::Com.Drateza.Maps.DratezaEntity p1, global::Com.Drateza.Maps.FloorPosition p2, global::Com.Drateza.Maps.DratezaEntity p3, double p4)
        {
            const string __id = "tryGetRoute.(Lcom/drateza/maps/FloorPosition;Lcom/drateza/maps/DratezaEntity;Lcom/drateza/maps/FloorPosition;Lcom/drateza/maps/DratezaEntity;D)Lcom/drateza/positioning/spacedetector/CustomRoute;";
            try {
                // Five slots in signature order: position, entity, position, entity, double.
                // Changing the order would pass values under the wrong types.
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                __args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
                __args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
                __args [4] = new JniArgumentValue (p4);
                // A virtual call, so a Java subclass override of `tryGetRoute` is the one that
                // runs.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Spacedetector.CustomRoute> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps each wrapper whose handle went into `__args` reachable until the Java call
                // returns; `p4` is a value and needs no keep-alive.
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
                GC.KeepAlive (p2);
                GC.KeepAlive (p3);
            }
        }

        static Delegate? cb_tryGetShortestRoute_Lcom_drateza_maps_FloorPosition_Lcom_drateza_maps_FloorPosition_DLcom_drateza_positioning_DratezaSpaceDetectorListener_;
#pragma warning disable 0169
        /// <summary>
        /// Referenced by the `Register` attribute on `TryGetShortestRoute`; the delegate is built
        /// on first use and cached.
        /// </summary>
        static Delegate GetTryGetShortestRoute_Lcom_drateza_maps_FloorPosition_Lcom_drateza_maps_FloorPosition_DLcom_drateza_positioning_DratezaSpaceDetectorListener_Handler ()
        {
            if (cb_tryGetShortestRoute_Lcom_drateza_maps_FloorPosition_Lcom_drateza_maps_FloorPosition_DLcom_drateza_positioning_DratezaSpaceDetectorListener_ == null)
                cb_tryGetShortestRoute_Lcom_drateza_maps_FloorPosition_Lcom_drateza_maps_FloorPosition_DLcom_drateza_positioning_DratezaSpaceDetectorListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLDL_L) n_TryGetShortestRoute_Lcom_drateza_maps_FloorPosition_Lcom_drateza_maps_FloorPosition_DLcom_drateza_positioning_DratezaSpaceDetectorListener_);
            return cb_tryGetShortestRoute_Lcom_drateza_maps_FloorPosition_Lcom_drateza_maps_FloorPosition_DLcom_drateza_positioning_DratezaSpaceDetectorListener_;
        }

        /// <summary>
        /// The Java argument order is position, position, double, listener. Only the three object
        /// arguments are unwrapped, and the double passes straight through.
        /// </summary>
        static IntPtr n_TryGetShortestRoute_Lcom_drateza_maps_FloorPosition_Lcom_drateza_maps_FloorPosition_DLcom_drateza_positioning_DratezaSpaceDetectorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, double p2, IntPtr native_p3)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Drateza.Positioning.Spacedetector.CustomRouter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Com.Drateza.Maps.FloorPosition> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            var p1 = global::Java.Lang.Object.GetObject<Com.Drateza.Maps.FloorPosition> (native_p1, JniHandleOwnership.DoNotTransfer)!;
            // The listener is looked up as the managed interface type, so any managed
            // implementation of it can be received here.
            var p3 = global::Java.Lang.Object.GetObject<Com.Drateza.Positioning.IDratezaSpaceDetectorListener> (native_p3, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.TryGetShortestRoute (p0, p1, p2, p3));
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("tryGetShortestRoute", "(Lcom/drateza/maps/FloorPosition;Lcom/drateza/maps/FloorPosition;DLcom/drateza/positioning/DratezaSpaceDetectorListener;)Lcom/drateza/positioning/spacedetector/CustomRoute;", "GetTryGetShortestRoute_Lcom_drateza_maps_FloorPosition_Lcom_drateza_maps_FloorPosition_DLcom_drateza_positioning_DratezaSpaceDetectorListener_Handler")]
        public virtual unsafe global::Com.Drateza.Positioning.Spacedetector.CustomRoute TryGetShortestRoute (global::Com.Drateza.Maps.FloorPosition p0, global::Com.Drateza.Maps.FloorPosition p1, double p2, global::Com.Drateza.Positioning.IDratezaSpaceDetectorListener? p3)
        {
            const string __id = "tryGetShortestRoute.(Lcom/drateza/maps/FloorPosition;Lcom/drateza/maps/FloorPosition;DLcom/drateza/positioning/DratezaSpaceDetectorListener;)Lcom/drateza/positioning/spacedetector/CustomRoute;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                __args [2] = new JniArgumentValue (p2);
                // A null listener is passed as a zero handle, which is a Java null.
                __args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The returned local reference passes to the route wrapper, the same way as in
                // `TryGetRoute`.
                return global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Spacedetector.CustomRoute> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Only the three object arguments are kept alive, because the double `p2` was
                // copied into its slot by value.
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
                GC.KeepAlive (p3);
            }
        }
    }
}
