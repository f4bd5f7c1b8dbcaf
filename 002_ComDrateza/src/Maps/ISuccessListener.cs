/*
 * Binds a one-method Java callback that receives a boolean and a Java exception.
 */
using Android.Runtime;

namespace Com.Drateza.Maps
{
	[global::Android.Runtime.Register ("com/drateza/maps/SuccessListener", "", "Com.Drateza.Maps.ISuccessListenerInvoker")]
	public interface ISuccessListener : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// IDratezaFloorDetector.Initialize takes this listener as its only argument.
		/// </summary>
		[global::Android.Runtime.Register ("onResult", "(ZLjava/lang/Exception;)V", "GetOnResult_ZLjava_lang_Exception_Handler:Com.Drateza.Maps.ISuccessListenerInvoker, Drateza.Android")]
		void OnResult (bool p0, global::Java.Lang.Exception p1);
	}
}
