using Android.Runtime;

namespace Com.Drateza.Positioning
{
	/// <summary>
	/// This listener is passed to start, started, stop and getCurrentSpace on
	/// DratezaSpaceDetector.
	/// </summary>
	[global::Android.Runtime.Register ("com/drateza/positioning/DratezaSpaceDetectorListener", "", "Com.Drateza.Positioning.IDratezaSpaceDetectorListenerInvoker")]
	public interface IDratezaSpaceDetectorListener : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// Receives the space as a DratezaEntity, the same type that getCurrentSpace returns.
		/// </summary>
		[global::Android.Runtime.Register ("didDetectSpace", "(Lcom/drateza/maps/DratezaEntity;)V", "GetDidDetectSpace_Lcom_drateza_maps_DratezaEntity_Handler:Com.Drateza.Positioning.IDratezaSpaceDetectorListenerInvoker, Drateza.Android")]
		void DidDetectSpace (global::Com.Drateza.Maps.DratezaEntity p0);

		[global::Android.Runtime.Register ("isValidSpace", "(Lcom/drateza/maps/DratezaEntity;)Z", "GetIsValidSpace_Lcom_drateza_maps_DratezaEntity_Handler:Com.Drateza.Positioning.IDratezaSpaceDetectorListenerInvoker, Drateza.Android")]
		bool IsValidSpace (global::Com.Drateza.Maps.DratezaEntity p0);
	}
}
