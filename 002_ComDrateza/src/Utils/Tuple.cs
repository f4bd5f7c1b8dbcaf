/*
 * Wraps a Java object with two fields, reading and writing its x and y object fields directly
 * through JNI rather than through accessor methods. Both setters and the constructor turn managed
 * objects into short-lived local references, use them for a single JNI call and delete them
 * afterwards. Values read back are wrapped with ownership of the returned reference.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Utils
{
    /// <summary>
    /// The type parameters exist only on the Java side. Here both fields are typed as
    /// Java.Lang.Object, so callers must cast the values they read.
    /// </summary>
    [Register("com/drateza/utils/Tuple", DoNotGenerateAcw = true)]
    [JavaTypeParameters(new string[] { "X", "Y" })]
    public class Tuple : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/drateza/utils/Tuple", typeof(Tuple));

        [Register("x")]
        public Java.Lang.Object X
        {
            get
            {
                // GetObjectValue yields a local reference, and TransferLocalRef hands it to the
                // returned wrapper. A Java null field comes back as null.
                return GetObject<Java.Lang.Object>(_members.InstanceFields.GetObjectValue("x.Ljava/lang/Object;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // A null value gives a zero handle, which stores Java null in the field. SetValue
                // only reads the handle, so the finally block deletes it after the write, even if
                // the write throws.
                IntPtr handle = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("x.Ljava/lang/Object;", this, new JniObjectReference(handle, JniObjectReferenceType.Invalid));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(handle);
                }
            }
        }

        [Register("y")]
        public Java.Lang.Object Y
        {
            get
            {
                // Reads the y field the same way X reads x, with the wrapper owning the returned
                // local reference.
                return GetObject<Java.Lang.Object>(_members.InstanceFields.GetObjectValue("y.Ljava/lang/Object;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // Follows the same temporary local-reference pattern as the X setter, applied to
                // the y field.
                IntPtr handle = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("y.Ljava/lang/Object;", this, new JniObjectReference(handle, JniObjectReferenceType.Invalid));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(handle);
                }
            }
        }

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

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

        // Wraps an existing Java reference according to the given ownership transfer.
        protected Tuple(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Ljava/lang/Object;Ljava/lang/Object;)V", "")]
        public unsafe Tuple(Java.Lang.Object p0, Java.Lang.Object p1) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips construction when a Java object is already bound to this peer.
            if (Handle != IntPtr.Zero)
                return;

            // Local references for both arguments are created before the call and deleted in
            // finally, whether construction succeeds or throws. A null argument becomes a zero
            // handle, which Java reads as null.
            IntPtr first = JNIEnv.ToLocalJniHandle(p0);
            IntPtr second = JNIEnv.ToLocalJniHandle(p1);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(first);
                args[1] = new JniArgumentValue(second);
                // The same argument array is used for both steps of construction, passing p0 and
                // then p1 in signature order.
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/Object;Ljava/lang/Object;)V", GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/Object;Ljava/lang/Object;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(first);
                JNIEnv.DeleteLocalRef(second);
                // Keeps both managed arguments reachable until the Java constructor has finished
                // with their handles.
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
            }
        }
    }
}
