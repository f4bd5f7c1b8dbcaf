/*
 * Binds the Java listener that IDratezaFloorDetector's Start, Started and Stop methods take as
 * their argument.
 */
using Android.Runtime;

namespace Com.Drateza.Positioning
{
	[global::Android.Runtime.Register ("com/drateza/positioning/DratezaFloorDetectorListener", "", "Com.Drateza.Positioning.IDratezaFloorDetectorListenerInvoker")]
	public interface IDratezaFloorDetectorListener : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// Both arguments are boxed java.lang.Float reference types, not primitives, so either may
		/// be null.
		/// </summary>
		[global::Android.Runtime.Register ("didDetectFloor", "(Ljava/lang/Float;Ljava/lang/Float;)V", "GetDidDetectFloor_Ljava_lang_Float_Ljava_lang_Float_Handler:Com.Drateza.Positioning.IDratezaFloorDetectorListenerInvoker, Drateza.Android")]
		void DidDetectFloor (global::Java.Lang.Float p0, global::Java.Lang.Float p1);
	}
}
