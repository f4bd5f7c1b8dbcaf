/*
 * Binds a Java listener with three positioning callbacks: engine initialization, an unknown
 * location and a position update.
 */
using Android.Runtime;

namespace Com.Drateza.Positioning
{
	[global::Android.Runtime.Register ("com/drateza/positioning/DratezaPositioningListener", "", "Com.Drateza.Positioning.IDratezaPositioningListenerInvoker")]
	public interface IDratezaPositioningListener : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// Has the same (boolean, Exception) signature as ISuccessListener.OnResult and
		/// IDratezaSDKCallback.Initialized, but it is a separate Java method.
		/// </summary>
		[global::Android.Runtime.Register ("initializedPositioningEngine", "(ZLjava/lang/Exception;)V", "GetInitializedPositioningEngine_ZLjava_lang_Exception_Handler:Com.Drateza.Positioning.IDratezaPositioningListenerInvoker, Drateza.Android")]
		void InitializedPositioningEngine (bool p0, global::Java.Lang.Exception p1);

		/// <summary>
		/// The ()V descriptor means the method takes no arguments and returns no value.
		/// </summary>
		[global::Android.Runtime.Register ("unknownLocation", "()V", "GetUnknownLocationHandler:Com.Drateza.Positioning.IDratezaPositioningListenerInvoker, Drateza.Android")]
		void UnknownLocation ();

		/// <summary>
		/// Receives a Com.Drateza.Maps.FloorPosition, so this interface also depends on the maps
		/// binding.
		/// </summary>
		[global::Android.Runtime.Register ("updatedPosition", "(Lcom/drateza/maps/FloorPosition;)V", "GetUpdatedPosition_Lcom_drateza_maps_FloorPosition_Handler:Com.Drateza.Positioning.IDratezaPositioningListenerInvoker, Drateza.Android")]
		void UpdatedPosition (global::Com.Drateza.Maps.FloorPosition p0);
	}
}
