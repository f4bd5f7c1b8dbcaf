/*
 * Binds a Java callback that is invoked with a boolean and a Java exception.
 */
using Android.Runtime;

namespace Com.Drateza.Sdk
{
	[global::Android.Runtime.Register ("com/drateza/sdk/DratezaSDKCallback", "", "Com.Drateza.Sdk.IDratezaSDKCallbackInvoker")]
	public interface IDratezaSDKCallback : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// The connector names a handler on IDratezaSDKCallbackInvoker in Drateza.Android. It must
		/// stay in step with the Java method initialized.
		/// </summary>
		[global::Android.Runtime.Register ("initialized", "(ZLjava/lang/Exception;)V", "GetInitialized_ZLjava_lang_Exception_Handler:Com.Drateza.Sdk.IDratezaSDKCallbackInvoker, Drateza.Android")]
		void Initialized (bool p0, global::Java.Lang.Exception p1);
	}
}
