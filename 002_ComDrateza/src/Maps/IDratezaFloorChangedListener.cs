/*
 * Binds a Java callback that receives a DratezaTileProvider and a double.
 */
using Android.Runtime;

namespace Com.Drateza.Maps
{
	[global::Android.Runtime.Register ("com/drateza/maps/DratezaFloorChangedListener", "", "Com.Drateza.Maps.IDratezaFloorChangedListenerInvoker")]
	public interface IDratezaFloorChangedListener : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// D in the descriptor is a Java double. Renaming or retyping either parameter breaks the
		/// match with the Java method.
		/// </summary>
		[global::Android.Runtime.Register ("floorChanged", "(Lcom/drateza/maps/DratezaTileProvider;D)V", "GetFloorChanged_Lcom_drateza_maps_DratezaTileProvider_DHandler:Com.Drateza.Maps.IDratezaFloorChangedListenerInvoker, Drateza.Android")]
		void FloorChanged (global::Com.Drateza.Maps.DratezaTileProvider p0, double p1);
	}
}
