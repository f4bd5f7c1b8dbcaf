/*
 * Wraps a Java route object so managed code can build one from a list of floor positions and a
 * number, then read back its distance, adjacency flag and path. Each constructor copies the
 * managed list into a temporary Java list, creates the Java instance through the shared `_members`
 * table, and then deletes the temporary reference. Each property getter calls the Java getter with
 * the matching JNI signature. The static `n_` methods carry calls the other way, from Java into
 * managed overrides, and each builds its delegate once on demand and caches it in a static field.
 */
using Android.Runtime;
using Com.Drateza.Maps;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using Java.Interop;

namespace Com.Drateza.Positioning.Spacedetector
{
    [global::Android.Runtime.Register("com/drateza/positioning/spacedetector/CustomRoute", DoNotGenerateAcw = true)]
    public partial class CustomRoute : global::Java.Lang.Object
    {
        /// <summary>
        /// Binds to the Java class by name and caches method IDs per signature string, so every
        /// signature string below must match the Java class exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/drateza/positioning/spacedetector/CustomRoute", typeof(global::Com.Drateza.Positioning.Spacedetector.CustomRoute));

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers? JniPeerMembers => _members;

        /// <summary>
        /// Raw JNI class handle for other code in this assembly; `new` hides the base member of the
        /// same name.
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
        /// Wraps an existing Java reference; `transfer` says whether this wrapper takes over that
        /// reference.
        /// </summary>
        protected CustomRoute(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register (".ctor", "(Ljava/util/List;D)V", "")]
        public unsafe CustomRoute (IList<Com.Drateza.Maps.FloorPosition> p0, double p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means this object is already bound to a Java object, so a second
            // one is not created.
            if (Handle != IntPtr.Zero)
                return;

            // Creates a new Java list holding `p0`'s items and returns a local reference, which
            // the finally block must delete.
            IntPtr native_p0 = JavaList<Com.Drateza.Maps.FloorPosition>.ToLocalJniHandle (p0);
            try {
                // Two slots, in the order the signature gives: the list, then the double.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_p0);
                    __args [1] = new JniArgumentValue (p1);
                // The object is allocated first and its handle is set before the Java constructor
                // runs, so `this` already has a handle when `FinishCreateInstance` is passed
                // `this`.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;D)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;D)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
                // Keeps `p0` reachable until the Java call has finished with the list built from
                // it.
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Same steps as the two-argument constructor, with a third boolean slot to match
        /// `(Ljava/util/List;DZ)V`.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "(Ljava/util/List;DZ)V", "")]
        public unsafe CustomRoute (IList<Com.Drateza.Maps.FloorPosition> p0, double p1, bool p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_p0 = JavaList<Com.Drateza.Maps.FloorPosition>.ToLocalJniHandle (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_p0);
                    __args [1] = new JniArgumentValue (p1);
                    __args [2] = new JniArgumentValue (p2);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;DZ)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;DZ)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
                GC.KeepAlive (p0);
            }
        }

        static Delegate? cb_getDistance;
#pragma warning disable 0169
        /// <summary>
        /// Named in the `Register` attribute on `Distance`, so the runtime can route Java calls to
        /// `getDistance` into a managed override.
        /// </summary>
        static Delegate GetGetDistanceHandler ()
        {
            if (cb_getDistance == null)
                cb_getDistance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetDistance);
            return cb_getDistance;
        }

        /// <summary>
        /// Finds the managed peer for the Java `this` without taking ownership of the reference,
        /// then reads the virtual `Distance`, so any override runs.
        /// </summary>
        static double n_GetDistance (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Drateza.Positioning.Spacedetector.CustomRoute> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.Distance;
        }
#pragma warning restore 0169

        public virtual unsafe double Distance {
            [Register ("getDistance", "()D", "GetGetDistanceHandler")]
            get {
                const string __id = "getDistance.()D";
                // Virtual dispatch, so an override in a Java subclass is the one that answers.
                var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
                return __rm;
            }
        }

        static Delegate? cb_isAdjacent;
#pragma warning disable 0169
        static Delegate GetIsAdjacentHandler ()
        {
            if (cb_isAdjacent == null)
                cb_isAdjacent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAdjacent);
            return cb_isAdjacent;
        }

        /// <summary>
        /// Java-to-managed entry for `isAdjacent`; it follows the same steps as `n_GetDistance`.
        /// </summary>
        static bool n_IsAdjacent (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Drateza.Positioning.Spacedetector.CustomRoute> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.IsAdjacent;
        }
#pragma warning restore 0169

        public virtual unsafe bool IsAdjacent {
            [Register ("isAdjacent", "()Z", "GetIsAdjacentHandler")]
            get {
                const string __id = "isAdjacent.()Z";
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            }
        }

        static Delegate? cb_getPath;
#pragma warning disable 0169
        static Delegate GetGetPathHandler ()
        {
            if (cb_getPath == null)
                cb_getPath = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPath);
            return cb_getPath;
        }

        static IntPtr n_GetPath (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Drateza.Positioning.Spacedetector.CustomRoute> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The managed `Path` is copied into a new Java list, and its local reference is what
            // Java receives.
            return JavaList<Com.Drateza.Maps.FloorPosition>.ToLocalJniHandle (__this.Path);
        }
#pragma warning restore 0169

        public virtual unsafe IList<Com.Drateza.Maps.FloorPosition> Path {
            [Register ("getPath", "()Ljava/util/List;", "GetGetPathHandler")]
            get {
                const string __id = "getPath.()Ljava/util/List;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // `TransferLocalRef` makes the returned list wrapper take over, and later release,
                // the local reference from the call.
                return JavaList<Com.Drateza.Maps.FloorPosition>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }
    }
}
