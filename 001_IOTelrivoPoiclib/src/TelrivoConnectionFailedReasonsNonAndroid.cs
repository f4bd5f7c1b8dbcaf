/*
 * Exposes a Java class to .NET as a managed peer object whose public content is a set of negative
 * integer codes, each tied by a Register attribute to the Java field of the same upper-case name.
 * A static JniPeerMembers table, resolved once from the JNI class name, supplies the class handle
 * and managed type that the overridden properties report. The constants are plain compile-time
 * values, so reading them never calls into Java. Only the parameterless constructor reaches the
 * JVM, where it creates and binds a new Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Telrivo.Poiclib
{
    [global::Android.Runtime.Register("io/telrivo/poiclib/TelrivoConnectionFailedReasonsNonAndroid", DoNotGenerateAcw = true)]
    public class TelrivoConnectionFailedReasonsNonAndroid : global::Java.Lang.Object
    {
        /// <summary>
        /// Built once per type from the JNI class path, and every peer property below reads from
        /// it. The string must match the Java class exactly or the class lookup cannot find it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("io/telrivo/poiclib/TelrivoConnectionFailedReasonsNonAndroid", typeof(TelrivoConnectionFailedReasonsNonAndroid));

        /// <summary>
        /// Declared with new to hide the base member, so code in this assembly gets this class's
        /// own JNI class handle instead of the one for java.lang.Object.
        /// </summary>
        internal static new nint class_ref => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Lets the runtime wrap a Java reference that already exists; transfer tells the base
        /// whether this wrapper takes ownership of that handle or leaves it with the caller.
        /// </summary>
        protected TelrivoConnectionFailedReasonsNonAndroid(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Being const, each value is copied into calling assemblies at build time, so changing a
        /// value here needs those callers rebuilt as well.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("BUTTON_CHARACTERISTIC_DESCRIPTOR_NOT_FOUND")]
        public const int ButtonCharacteristicDescriptorNotFound = (int)-18;
        [global::Android.Runtime.RegisterAttribute("BUTTON_CHARACTERISTIC_NOT_FOUND")]
        public const int ButtonCharacteristicNotFound = (int)-15;
        [global::Android.Runtime.RegisterAttribute("BUTTON_SERVICE_NOT_FOUND")]
        public const int ButtonServiceNotFound = (int)-14;
        [global::Android.Runtime.RegisterAttribute("CONFIG_CHARACTERISTIC_DESCRIPTOR_NOT_FOUND")]
        public const int ConfigCharacteristicDescriptorNotFound = (int)-17;
        [global::Android.Runtime.RegisterAttribute("CONFIG_CHARACTERISTIC_NOT_FOUND")]
        public const int ConfigCharacteristicNotFound = (int)-16;
        [global::Android.Runtime.RegisterAttribute("CONNECT_GATT_RETURNED_FALSE")]
        public const int ConnectGattReturnedFalse = (int)-4;
        [global::Android.Runtime.RegisterAttribute("CONNECT_GATT_RETURNED_NULL")]
        public const int ConnectGattReturnedNull = (int)-5;
        [global::Android.Runtime.RegisterAttribute("DEVICE_NAME_CHARACTERISTIC_NOT_FOUND")]
        public const int DeviceNameCharacteristicNotFound = (int)-13;
        [global::Android.Runtime.RegisterAttribute("GAP_AND_BUTTON_SERVICE_NOT_FOUND")]
        public const int GapAndButtonServiceNotFound = (int)-11;
        [global::Android.Runtime.RegisterAttribute("GAP_SERVICE_NOT_FOUND")]
        public const int GapServiceNotFound = (int)-12;
        [global::Android.Runtime.RegisterAttribute("GATT_CONNECT_RETURNED_FALSE")]
        public const int GattConnectReturnedFalse = (int)-3;
        [global::Android.Runtime.RegisterAttribute("NO_SERVICES_FOUND")]
        public const int NoServicesFound = (int)-10;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoConnectionFailedReasonsNonAndroid']/constructor[@name='TelrivoConnectionFailedReasonsNonAndroid' and count(parameter)=0]"
        [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
        public unsafe TelrivoConnectionFailedReasonsNonAndroid() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call above left the handle at zero; if Handle is already non-zero by this
            // point, returning here stops a second Java object being created and bound to this
            // wrapper.
            if (Handle != IntPtr.Zero)
                return;

            var __id = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // TransferLocalRef hands the new local reference to this wrapper. It runs before
            // FinishCreateInstance so the Java constructor is invoked against a bound object.
            SetHandle(__id.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java no-argument constructor, matching the "()V" signature used to start
            // the creation.
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }
    }
}
