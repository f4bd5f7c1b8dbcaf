/*
 * Lets Java code in io.telrivo.poiclib call listener methods implemented in .NET; each Register
 * attribute ties a member to a Java method name, a JNI signature and a handler in the invoker
 * type.
 */
namespace IO.Telrivo.Poiclib {


	[global::Android.Runtime.Register ("io/telrivo/poiclib/TelrivoManagerListener", "", "IO.Telrivo.Poiclib.ITelrivoManagerListenerInvoker")]
	public interface ITelrivoManagerListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.Register ("onBdAddrRangeSyncFailed", "()V", "GetOnBdAddrRangeSyncFailedHandler:IO.Telrivo.Poiclib.ITelrivoManagerListenerInvoker, Telrivo.Android")]
		void OnBdAddrRangeSyncFailed ();

		[global::Android.Runtime.Register ("onBluetoothStateChange", "(I)V", "GetOnBluetoothStateChange_IHandler:IO.Telrivo.Poiclib.ITelrivoManagerListenerInvoker, Telrivo.Android")]
		void OnBluetoothStateChange (int p0);

		/// <summary>
		/// The JNI signature takes a string, int, boolean and int and returns void, matching p0 to
		/// p3 in order.
		/// </summary>
		[global::Android.Runtime.Register ("onDiscover", "(Ljava/lang/String;IZI)V", "GetOnDiscover_Ljava_lang_String_IZIHandler:IO.Telrivo.Poiclib.ITelrivoManagerListenerInvoker, Telrivo.Android")]
		void OnDiscover (string p0, int p1, bool p2, int p3);

		[global::Android.Runtime.Register ("onFoundUnknownButton", "(Ljava/lang/String;Z)V", "GetOnFoundUnknownButton_Ljava_lang_String_ZHandler:IO.Telrivo.Poiclib.ITelrivoManagerListenerInvoker, Telrivo.Android")]
		void OnFoundUnknownButton (string p0, bool p1);

		/// <summary>
		/// Per its "()Z" signature, this is the only callback here that returns a boolean to its
		/// Java caller.
		/// </summary>
		[global::Android.Runtime.Register ("onStartScanFailed", "()Z", "GetOnStartScanFailedHandler:IO.Telrivo.Poiclib.ITelrivoManagerListenerInvoker, Telrivo.Android")]
		bool OnStartScanFailed ();
	}
}
