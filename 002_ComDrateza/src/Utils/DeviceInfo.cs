/*
 * Binds an abstract Java device-info class in both directions. Managed callers reach Java
 * implementations through DeviceInfoInvoker, which wraps a Java object of unknown concrete type
 * and calls getDeviceModel or getOSVersion by JNI signature. Java callers reach managed subclasses
 * through the n_ callbacks, which are located via the handler names given in the Register
 * attributes. Those callbacks fetch the managed peer and return its string as a new Java string.
 * The static Instance and Context values live in Java and are read or written through the member
 * table on every access, never cached in C#.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.utils']/class[@name='DeviceInfo']"
	[global::Android.Runtime.Register ("com/drateza/utils/DeviceInfo", DoNotGenerateAcw=true)]
	public abstract class DeviceInfo : global::Java.Lang.Object {
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/drateza/utils/DeviceInfo", typeof (DeviceInfo));

		[Register ("context")]
		protected static unsafe global::Android.Content.Context Context {
			get {
				// Each read fetches the static field again. The local reference it returns is
				// owned and released by the wrapper that GetObject produces.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (_members.StaticFields.GetObjectValue ("context.Landroid/content/Context;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The Java field keeps its own reference once set, so the temporary local
				// reference is deleted in finally, including when SetValue throws.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue ("context.Landroid/content/Context;", new JniObjectReference (local_value));
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java object instead of creating one. transfer states who
		/// releases javaReference.
		/// </summary>
		protected DeviceInfo (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.utils']/class[@name='DeviceInfo']/constructor[@name='DeviceInfo' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DeviceInfo () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Skips construction when a handle is already bound, for example by a derived class or
			// activation.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for getDeviceModel, built on the first request for the handler and
		/// reused after that.
		/// </summary>
		static Delegate cb_getDeviceModel;
#pragma warning disable 0169
		static Delegate GetGetDeviceModelHandler ()
		{
			if (cb_getDeviceModel == null)
				cb_getDeviceModel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDeviceModel);
			return cb_getDeviceModel;
		}

		/// <summary>
		/// Entry point for Java calls into a managed subclass. The receiver is looked up with
		/// DoNotTransfer because the Java caller still owns native__this. The managed DeviceModel
		/// string becomes a new Java string that is returned to Java.
		/// </summary>
		static IntPtr n_GetDeviceModel (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Drateza.Utils.DeviceInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).DeviceModel);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same lazy delegate cache as cb_getDeviceModel, here for getOSVersion.
		/// </summary>
		static Delegate cb_getOSVersion;
#pragma warning disable 0169
		static Delegate GetGetOSVersionHandler ()
		{
			if (cb_getOSVersion == null)
				cb_getOSVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOSVersion);
			return cb_getOSVersion;
		}

		/// <summary>
		/// Mirrors n_GetDeviceModel, but reads OSVersion instead.
		/// </summary>
		static IntPtr n_GetOSVersion (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Drateza.Utils.DeviceInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).OSVersion);
		}
#pragma warning restore 0169

		public static unsafe global::Com.Drateza.Utils.DeviceInfo Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='DeviceInfo']/method[@name='getInstance' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getInstance", "()Lcom/drateza/utils/DeviceInfo;", "")]
			get {
				// Calls the static Java getInstance method. If the returned Java object has no
				// managed peer yet, GetObject cannot instantiate the abstract DeviceInfo, so the
				// binding runtime falls back to DeviceInfoInvoker.
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Utils.DeviceInfo> (_members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/drateza/utils/DeviceInfo;", null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='DeviceInfo']/method[@name='setInstance' and count(parameter)=1 and parameter[1][@type='com.drateza.utils.DeviceInfo']]"
			[global::Android.Runtime.Register ("setInstance", "(Lcom/drateza/utils/DeviceInfo;)V", "")]
			set {
				const string __id = "setInstance.(Lcom/drateza/utils/DeviceInfo;)V";
				try {
					// A one-slot argument buffer on the stack. A null value is passed to Java as a
					// null reference, IntPtr.Zero.
					JniArgumentValue* __w = stackalloc JniArgumentValue [1];
					__w [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.StaticMethods.InvokeVoidMethod (__id, __w);
				} finally {
					// Keeps value from being collected until the Java call returns, so its handle
					// stays valid for the whole call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='DeviceInfo']/method[@name='getDeviceModel' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getDeviceModel", "()Ljava/lang/String;", "GetGetDeviceModelHandler")]
		public abstract string DeviceModel { get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='DeviceInfo']/method[@name='getOSVersion' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getOSVersion", "()Ljava/lang/String;", "GetGetOSVersionHandler")]
		public abstract string OSVersion { get; }

	}

	/// <summary>
	/// Concrete wrapper for Java DeviceInfo objects that have no managed subclass. It is registered
	/// under the same Java class name and has its own member table keyed by its own type.
	/// </summary>
	[global::Android.Runtime.Register ("com/drateza/utils/DeviceInfo", DoNotGenerateAcw=true)]
	internal class DeviceInfoInvoker : DeviceInfo {
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/drateza/utils/DeviceInfo", typeof (DeviceInfoInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public DeviceInfoInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		public override unsafe string DeviceModel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='DeviceInfo']/method[@name='getDeviceModel' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getDeviceModel", "()Ljava/lang/String;", "GetGetDeviceModelHandler")]
			get {
				const string __id = "getDeviceModel.()Ljava/lang/String;";
			
				// InvokeAbstractObjectMethod dispatches virtually on the Java object, so the
				// concrete Java subclass's getDeviceModel runs. GetString then converts the result
				// and releases its local reference through TransferLocalRef.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public override unsafe string OSVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='DeviceInfo']/method[@name='getOSVersion' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getOSVersion", "()Ljava/lang/String;", "GetGetOSVersionHandler")]
			get {
				const string __id = "getOSVersion.()Ljava/lang/String;";
			
				// Same dispatch as DeviceModel, calling getOSVersion on the Java object and
				// converting its string result.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
