/*
 * Wraps a sealed Java class as a managed peer whose public content is a set of integer codes.
 * NoError is 0 and each other name has a positive value, bound by a Register attribute to the Java
 * field of the same upper-case name. The static peer table supplies the class handle and managed
 * type. The only constructor is internal and wraps an existing Java reference, so managed callers
 * use the constants and do not create instances.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Telrivo.Poiclib
{
    [global::Android.Runtime.Register("io/telrivo/poiclib/TelrivoDisconnectError", DoNotGenerateAcw = true)]
    public sealed class TelrivoDisconnectError : global::Java.Lang.Object
    {
        /// <summary>
        /// Keyed by the exact JNI class path. The class-handle and type properties all read from
        /// this single table.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("io/telrivo/poiclib/TelrivoDisconnectError", typeof(TelrivoDisconnectError));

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
        /// Internal, so only this assembly can create a wrapper, and only around a Java reference
        /// that already exists; transfer sets whether the handle's ownership moves to the wrapper.
        /// </summary>
        internal TelrivoDisconnectError(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// These are const, so callers compile the numbers in directly and must be rebuilt if a
        /// value changes.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("BACKEND_UNREACHABLE")]
        public const int BackendUnreachable = (int)4;
        [global::Android.Runtime.RegisterAttribute("BUTTON_IS_PRIVATE")]
        public const int ButtonIsPrivate = (int)7;
        [global::Android.Runtime.RegisterAttribute("CONNECTION_FAILED")]
        public const int ConnectionFailed = (int)1;
        [global::Android.Runtime.RegisterAttribute("CRYPTOGRAPHIC_FAILURE")]
        public const int CryptographicFailure = (int)8;
        [global::Android.Runtime.RegisterAttribute("INTERNET_NO_RESPONSE")]
        public const int InternetNoResponse = (int)13;
        [global::Android.Runtime.RegisterAttribute("INVALID_BUTTON")]
        public const int InvalidButton = (int)11;
        [global::Android.Runtime.RegisterAttribute("INVALID_CREDENTIALS")]
        public const int InvalidCredentials = (int)6;
        /// <summary>
        /// The values are not contiguous: 3, 5 and 9 have no named constant here, and Unknown is
        /// 12, placed between other causes rather than at either end of the range.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("NO_ERROR")]
        public const int NoError = (int)0;
        [global::Android.Runtime.RegisterAttribute("QUICK_VERIFY_TIMEOUT")]
        public const int QuickVerifyTimeout = (int)14;
        [global::Android.Runtime.RegisterAttribute("REBONDING")]
        public const int Rebonding = (int)10;
        [global::Android.Runtime.RegisterAttribute("UNKNOWN")]
        public const int Unknown = (int)12;
        [global::Android.Runtime.RegisterAttribute("UNKNOWN_DATA_RECEIVED")]
        public const int UnknownDataReceived = (int)2;
    }
}
