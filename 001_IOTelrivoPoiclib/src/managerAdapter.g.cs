using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Telrivo.Poiclib {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManagerAdapter']"
	[global::Android.Runtime.Register ("io/telrivo/poiclib/TelrivoManagerAdapter", DoNotGenerateAcw=true)]
	public partial class TelrivoManagerAdapter : global::Java.Lang.Object, ITelrivoManagerListener {
		
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		

		static Delegate cb_onBdAddrRangeSyncFailed;
#pragma warning disable 0169
		static Delegate GetOnBdAddrRangeSyncFailedHandler ()
		{
			if (cb_onBdAddrRangeSyncFailed == null)
				cb_onBdAddrRangeSyncFailed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnBdAddrRangeSyncFailed);
			return cb_onBdAddrRangeSyncFailed;
		}
		
		static void n_OnBdAddrRangeSyncFailed (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Telrivo.Poiclib.TelrivoManagerAdapter __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoManagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBdAddrRangeSyncFailed ();
		}
#pragma warning restore 0169
		
		static Delegate cb_onBluetoothStateChange_I;
#pragma warning disable 0169
		static Delegate GetOnBluetoothStateChange_IHandler ()
		{
			if (cb_onBluetoothStateChange_I == null)
				cb_onBluetoothStateChange_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnBluetoothStateChange_I);
			return cb_onBluetoothStateChange_I;
		}
		
		static void n_OnBluetoothStateChange_I (IntPtr jnienv, IntPtr native__this, int state)
		{
			global::IO.Telrivo.Poiclib.TelrivoManagerAdapter __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoManagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBluetoothStateChange (state);
		}
#pragma warning restore 0169
		
		static Delegate cb_onDiscover_Ljava_lang_String_IZI;
#pragma warning disable 0169
		static Delegate GetOnDiscover_Ljava_lang_String_IZIHandler ()
		{
			if (cb_onDiscover_Ljava_lang_String_IZI == null)
				cb_onDiscover_Ljava_lang_String_IZI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIZI_V) n_OnDiscover_Ljava_lang_String_IZI);
			return cb_onDiscover_Ljava_lang_String_IZI;
		}
		
		static void n_OnDiscover_Ljava_lang_String_IZI (IntPtr jnienv, IntPtr native__this, IntPtr native_bdAddr, int rssi, bool isPrivateMode, int revision)
		{
			global::IO.Telrivo.Poiclib.TelrivoManagerAdapter __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoManagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? bdAddr = JNIEnv.GetString (native_bdAddr, JniHandleOwnership.DoNotTransfer);
			__this.OnDiscover (bdAddr, rssi, isPrivateMode, revision);
		}
#pragma warning restore 0169
		
		static Delegate cb_onFoundUnknownButton_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetOnFoundUnknownButton_Ljava_lang_String_ZHandler ()
		{
			if (cb_onFoundUnknownButton_Ljava_lang_String_Z == null)
				cb_onFoundUnknownButton_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_OnFoundUnknownButton_Ljava_lang_String_Z);
			return cb_onFoundUnknownButton_Ljava_lang_String_Z;
		}
		
		static void n_OnFoundUnknownButton_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_bdAddr, bool notOwned)
		{
			global::IO.Telrivo.Poiclib.TelrivoManagerAdapter __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoManagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? bdAddr = JNIEnv.GetString (native_bdAddr, JniHandleOwnership.DoNotTransfer);
			__this.OnFoundUnknownButton (bdAddr, notOwned);
		}
#pragma warning restore 0169
		
		static Delegate cb_onStartScanFailed;
#pragma warning disable 0169
		static Delegate GetOnStartScanFailedHandler ()
		{
			if (cb_onStartScanFailed == null)
				cb_onStartScanFailed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_OnStartScanFailed);
			return cb_onStartScanFailed;
		}
		
		static bool n_OnStartScanFailed (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Telrivo.Poiclib.TelrivoManagerAdapter __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoManagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.OnStartScanFailed ();
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManagerAdapter']/method[@name='onBdAddrRangeSyncFailed' and count(parameter)=0]"
		[Register ("onBdAddrRangeSyncFailed", "()V", "GetOnBdAddrRangeSyncFailedHandler")]
		public virtual unsafe void OnBdAddrRangeSyncFailed ()
		{
			const string __id = "onBdAddrRangeSyncFailed.()V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManagerAdapter']/method[@name='onBluetoothStateChange' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onBluetoothStateChange", "(I)V", "GetOnBluetoothStateChange_IHandler")]
		public virtual unsafe void OnBluetoothStateChange (int state)
		{
			const string __id = "onBluetoothStateChange.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (state);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManagerAdapter']/method[@name='onDiscover' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='boolean'] and parameter[4][@type='int']]"
		[Register ("onDiscover", "(Ljava/lang/String;IZI)V", "GetOnDiscover_Ljava_lang_String_IZIHandler")]
		public virtual unsafe void OnDiscover (string? bdAddr, int rssi, bool isPrivateMode, int revision)
		{
			const string __id = "onDiscover.(Ljava/lang/String;IZI)V";
			IntPtr native_bdAddr = JNIEnv.NewString (bdAddr);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_bdAddr);
				__args [1] = new JniArgumentValue (rssi);
				__args [2] = new JniArgumentValue (isPrivateMode);
				__args [3] = new JniArgumentValue (revision);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_bdAddr);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManagerAdapter']/method[@name='onFoundUnknownButton' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("onFoundUnknownButton", "(Ljava/lang/String;Z)V", "GetOnFoundUnknownButton_Ljava_lang_String_ZHandler")]
		public virtual unsafe void OnFoundUnknownButton (string? bdAddr, bool notOwned)
		{
			const string __id = "onFoundUnknownButton.(Ljava/lang/String;Z)V";
			IntPtr native_bdAddr = JNIEnv.NewString (bdAddr);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_bdAddr);
				__args [1] = new JniArgumentValue (notOwned);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_bdAddr);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManagerAdapter']/method[@name='onStartScanFailed' and count(parameter)=0]"
		[Register ("onStartScanFailed", "()Z", "GetOnStartScanFailedHandler")]
		public virtual unsafe bool OnStartScanFailed ()
		{
			const string __id = "onStartScanFailed.()Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}
		
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/telrivo/poiclib/TelrivoManagerAdapter", typeof (TelrivoManagerAdapter));
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode",
		                                                          Justification = "Constructor safe because UnconditionalSuppressMessage.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode",
		                                                          Justification = "Constructor safe because UnconditionalSuppressMessage.")]
		protected TelrivoManagerAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		
	}
}
