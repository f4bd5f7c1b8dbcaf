/*
 * Lets C# code implement or call the Java request-delegate callbacks. The Xamarin.Android binding
 * layer maps each method to its Java name and JNI signature.
 */
using Android.Runtime;

namespace Com.Drateza.Caching
{
	/// <summary>
	/// Binds the Java interface com.drateza.caching.APIRequestDelegate. The third Register
	/// argument names the invoker type that wraps Java implementations.
	/// </summary>
	[global::Android.Runtime.Register ("com/drateza/caching/APIRequestDelegate", "", "Com.Drateza.Caching.IAPIRequestDelegateInvoker")]
	public interface IAPIRequestDelegate : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// The JNI descriptor (APIRequestException, APIRequest, Object)V must match the Java method
		/// exactly. The connector after it names the invoker handler, in assembly Drateza.Android,
		/// that routes Java calls into C#.
		/// </summary>
		[global::Android.Runtime.Register ("receivedException", "(Lcom/drateza/caching/APIRequestException;Lcom/drateza/caching/APIRequest;Ljava/lang/Object;)V", "GetReceivedException_Lcom_drateza_caching_APIRequestException_Lcom_drateza_caching_APIRequest_Ljava_lang_Object_Handler:Com.Drateza.Caching.IAPIRequestDelegateInvoker, Drateza.Android")]
		void ReceivedException (global::Com.Drateza.Caching.APIRequestException p0, global::Com.Drateza.Caching.APIRequest p1, global::Java.Lang.Object p2);

		/// <summary>
		/// In this descriptor, Z marks the second argument and the return value as Java boolean,
		/// which map to C# bool.
		/// </summary>
		[global::Android.Runtime.Register ("receivedResponse", "(Ljava/lang/Object;ZLcom/drateza/caching/APIRequest;Ljava/lang/Object;)Z", "GetReceivedResponse_Ljava_lang_Object_ZLcom_drateza_caching_APIRequest_Ljava_lang_Object_Handler:Com.Drateza.Caching.IAPIRequestDelegateInvoker, Drateza.Android")]
		bool ReceivedResponse (global::Java.Lang.Object p0, bool p1, global::Com.Drateza.Caching.APIRequest p2, global::Java.Lang.Object p3);
	}
}
