/*
 * Exposes a Java timing class to managed code and lets managed subclasses replace its instance
 * behaviour. Each public member packs its arguments into a stack array and calls the matching Java
 * method through the shared member table. Each virtual member also has a static n_ callback,
 * reached through a lazily cached handler delegate, which Java uses to call back into a managed
 * override. SetTimingProvider passes a provider object to a static Java method, and Instance wraps
 * whatever object the static Java getter returns.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Utils
{
    [Register("com/drateza/utils/TimingProvider", DoNotGenerateAcw = true)]
    public class TimingProvider : Java.Lang.Object
    {
        /// <summary>
        /// Binds this type to the Java class by name. Every call below looks up its Java method or
        /// constructor in this table by a name-and-signature string, so those strings must match
        /// the Java declarations exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/drateza/utils/TimingProvider", typeof(TimingProvider));

        /// <summary>
        /// Handler delegates are built on first request and cached in these fields, so each n_
        /// callback is wrapped only once.
        /// </summary>
        static Delegate cb_getTime;
        static Delegate cb_setInterval_IILjava_util_TimerTask_;
        static Delegate cb_setInterval_IILjava_util_TimerTask_Ljava_util_Timer_;
        static Delegate cb_setTimeout_ILjava_util_TimerTask_;
        static Delegate cb_setTimeout_ILjava_util_TimerTask_Ljava_util_Timer_;
        static Delegate cb_unsetTimerTask_Ljava_util_TimerTask_;

        internal static IntPtr class_ref
        {
            // Raw JNI class handle, taken from the shared member table rather than looked up
            // again.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, this tells the invoke helpers which class declares these
        /// methods. When the instance is a managed subclass, virtual calls go non-virtually to the
        /// Java implementation, so an override that calls base does not loop back into itself.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference. The transfer value says whether this wrapper takes
        /// over that reference and later releases it, or leaves it with the caller.
        /// </summary>
        protected TimingProvider(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe TimingProvider() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a Java object is already bound to this peer, so a second Java
            // instance is not created.
            if (Handle != IntPtr.Zero)
                return;

            // Passing GetType() makes the Java object match the runtime type of this instance, so
            // a managed subclass gets its own Java type. SetHandle takes ownership of the returned
            // local reference, and FinishCreateInstance then completes the constructor call.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        public static unsafe TimingProvider Instance
        {
            [Register("getInstance", "()Lcom/drateza/utils/TimingProvider;", "")]
            get
            {
                // The static getter returns a local reference, and TransferLocalRef hands it to
                // the wrapper, which then releases it.
                return GetObject<TimingProvider>(_members.StaticMethods.InvokeObjectMethod("getInstance.()Lcom/drateza/utils/TimingProvider;", null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Named in the Register attribute of Time, which is how the runtime finds it when it
        /// registers a managed override of getTime.
        /// </summary>
        static Delegate GetGetTimeHandler()
        {
            if (cb_getTime == null)
                cb_getTime = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_J(n_GetTime));
            return cb_getTime;
        }

        static long n_GetTime(IntPtr jnienv, IntPtr native__this)
        {
            // Java calls this when it invokes getTime on an object whose managed type overrides
            // Time. DoNotTransfer leaves the incoming reference with the JNI caller, and the
            // virtual Time call reaches the override.
            return GetObject<TimingProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Time;
        }

        public virtual unsafe long Time
        {
            [Register("getTime", "()J", "GetGetTimeHandler")]
            get
            {
                // Returns the Java long unchanged, with no conversion of units here.
                return _members.InstanceMethods.InvokeVirtualInt64Method("getTime.()J", this, null);
            }
        }

        static Delegate GetSetInterval_IILjava_util_TimerTask_Handler()
        {
            if (cb_setInterval_IILjava_util_TimerTask_ == null)
                cb_setInterval_IILjava_util_TimerTask_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIIL_V(n_SetInterval_IILjava_util_TimerTask_));
            return cb_setInterval_IILjava_util_TimerTask_;
        }

        /// <summary>
        /// Callback for Java calls to the three-argument setInterval. Both ints pass straight
        /// through, and the task reference is wrapped without taking ownership.
        /// </summary>
        static void n_SetInterval_IILjava_util_TimerTask_(IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
        {
            var provider = GetObject<TimingProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var task = GetObject<Java.Util.TimerTask>(native_p2, JniHandleOwnership.DoNotTransfer);
            provider.SetInterval(p0, p1, task);
        }

        [Register("setInterval", "(IILjava/util/TimerTask;)V", "GetSetInterval_IILjava_util_TimerTask_Handler")]
        public virtual unsafe void SetInterval(int p0, int p1, Java.Util.TimerTask p2)
        {
            try
            {
                // Arguments are stored in Java signature order: int, int, then TimerTask. A null
                // task is sent as a zero handle, which JNI reads as Java null.
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(p0);
                args[1] = new JniArgumentValue(p1);
                args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : p2.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setInterval.(IILjava/util/TimerTask;)V", this, args);
            }
            finally
            {
                // Keeps p2 reachable until the Java call returns, so its handle cannot be released
                // while Java is still using it.
                GC.KeepAlive(p2);
            }
        }

        static Delegate GetSetInterval_IILjava_util_TimerTask_Ljava_util_Timer_Handler()
        {
            if (cb_setInterval_IILjava_util_TimerTask_Ljava_util_Timer_ == null)
                cb_setInterval_IILjava_util_TimerTask_Ljava_util_Timer_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIILL_V(n_SetInterval_IILjava_util_TimerTask_Ljava_util_Timer_));
            return cb_setInterval_IILjava_util_TimerTask_Ljava_util_Timer_;
        }

        /// <summary>
        /// Follows the same path as the three-argument callback, except that the Timer is also
        /// wrapped without ownership before the managed overload runs.
        /// </summary>
        static void n_SetInterval_IILjava_util_TimerTask_Ljava_util_Timer_(IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, IntPtr native_p3)
        {
            var provider = GetObject<TimingProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var task = GetObject<Java.Util.TimerTask>(native_p2, JniHandleOwnership.DoNotTransfer);
            var timer = GetObject<Java.Util.Timer>(native_p3, JniHandleOwnership.DoNotTransfer);
            provider.SetInterval(p0, p1, task, timer);
        }

        [Register("setInterval", "(IILjava/util/TimerTask;Ljava/util/Timer;)V", "GetSetInterval_IILjava_util_TimerTask_Ljava_util_Timer_Handler")]
        public virtual unsafe void SetInterval(int p0, int p1, Java.Util.TimerTask p2, Java.Util.Timer p3)
        {
            try
            {
                // Uses four slots to match the signature. Either object argument may be null and
                // is then sent as a zero handle.
                JniArgumentValue* args = stackalloc JniArgumentValue[4];
                args[0] = new JniArgumentValue(p0);
                args[1] = new JniArgumentValue(p1);
                args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : p2.Handle);
                args[3] = new JniArgumentValue(p3 == null ? IntPtr.Zero : p3.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setInterval.(IILjava/util/TimerTask;Ljava/util/Timer;)V", this, args);
            }
            finally
            {
                // Both wrappers stay alive until Java returns.
                GC.KeepAlive(p2);
                GC.KeepAlive(p3);
            }
        }

        static Delegate GetSetTimeout_ILjava_util_TimerTask_Handler()
        {
            if (cb_setTimeout_ILjava_util_TimerTask_ == null)
                cb_setTimeout_ILjava_util_TimerTask_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIL_V(n_SetTimeout_ILjava_util_TimerTask_));
            return cb_setTimeout_ILjava_util_TimerTask_;
        }

        /// <summary>
        /// Callback for Java calls to setTimeout with an int and a task, built the same way as the
        /// setInterval callbacks.
        /// </summary>
        static void n_SetTimeout_ILjava_util_TimerTask_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            var provider = GetObject<TimingProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var task = GetObject<Java.Util.TimerTask>(native_p1, JniHandleOwnership.DoNotTransfer);
            provider.SetTimeout(p0, task);
        }

        [Register("setTimeout", "(ILjava/util/TimerTask;)V", "GetSetTimeout_ILjava_util_TimerTask_Handler")]
        public virtual unsafe void SetTimeout(int p0, Java.Util.TimerTask p1)
        {
            try
            {
                // Uses two slots, the int and then the task, in Java signature order, with a null
                // task sent as a zero handle.
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(p0);
                args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setTimeout.(ILjava/util/TimerTask;)V", this, args);
            }
            finally
            {
                // Keeps the task wrapper alive across the Java call.
                GC.KeepAlive(p1);
            }
        }

        static Delegate GetSetTimeout_ILjava_util_TimerTask_Ljava_util_Timer_Handler()
        {
            if (cb_setTimeout_ILjava_util_TimerTask_Ljava_util_Timer_ == null)
                cb_setTimeout_ILjava_util_TimerTask_Ljava_util_Timer_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPILL_V(n_SetTimeout_ILjava_util_TimerTask_Ljava_util_Timer_));
            return cb_setTimeout_ILjava_util_TimerTask_Ljava_util_Timer_;
        }

        /// <summary>
        /// Routes the three-argument setTimeout from Java to the managed overload, so an override
        /// of that overload runs.
        /// </summary>
        static void n_SetTimeout_ILjava_util_TimerTask_Ljava_util_Timer_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
        {
            var provider = GetObject<TimingProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var task = GetObject<Java.Util.TimerTask>(native_p1, JniHandleOwnership.DoNotTransfer);
            var timer = GetObject<Java.Util.Timer>(native_p2, JniHandleOwnership.DoNotTransfer);
            provider.SetTimeout(p0, task, timer);
        }

        [Register("setTimeout", "(ILjava/util/TimerTask;Ljava/util/Timer;)V", "GetSetTimeout_ILjava_util_TimerTask_Ljava_util_Timer_Handler")]
        public virtual unsafe void SetTimeout(int p0, Java.Util.TimerTask p1, Java.Util.Timer p2)
        {
            try
            {
                // Uses three slots: the int, then the task, then the timer. Either object may be
                // null.
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(p0);
                args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
                args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : p2.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setTimeout.(ILjava/util/TimerTask;Ljava/util/Timer;)V", this, args);
            }
            finally
            {
                GC.KeepAlive(p1);
                GC.KeepAlive(p2);
            }
        }

        /// <summary>
        /// Static and not virtual, so there is no n_ callback and it cannot be overridden. A null
        /// provider is passed to Java as a null reference.
        /// </summary>
        [Register("setTimingProvider", "(Lcom/drateza/utils/TimingProvider;)V", "")]
        public static unsafe void SetTimingProvider(TimingProvider p0)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                // Goes through the static invoker because there is no receiver object.
                _members.StaticMethods.InvokeVoidMethod("setTimingProvider.(Lcom/drateza/utils/TimingProvider;)V", args);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Named in the Register attribute of UnsetTimerTask and cached like the other handlers.
        /// </summary>
        static Delegate GetUnsetTimerTask_Ljava_util_TimerTask_Handler()
        {
            if (cb_unsetTimerTask_Ljava_util_TimerTask_ == null)
                cb_unsetTimerTask_Ljava_util_TimerTask_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_UnsetTimerTask_Ljava_util_TimerTask_));
            return cb_unsetTimerTask_Ljava_util_TimerTask_;
        }

        /// <summary>
        /// Passes the task from Java to the managed UnsetTimerTask without transferring ownership,
        /// so an override receives it.
        /// </summary>
        static void n_UnsetTimerTask_Ljava_util_TimerTask_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var provider = GetObject<TimingProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var task = GetObject<Java.Util.TimerTask>(native_p0, JniHandleOwnership.DoNotTransfer);
            provider.UnsetTimerTask(task);
        }

        [Register("unsetTimerTask", "(Ljava/util/TimerTask;)V", "GetUnsetTimerTask_Ljava_util_TimerTask_Handler")]
        public virtual unsafe void UnsetTimerTask(Java.Util.TimerTask p0)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null task is sent as a zero handle, and KeepAlive below holds the wrapper
                // until Java returns.
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("unsetTimerTask.(Ljava/util/TimerTask;)V", this, args);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }
    }
}
