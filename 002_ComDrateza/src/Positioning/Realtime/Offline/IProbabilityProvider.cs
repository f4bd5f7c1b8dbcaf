using Android.Runtime;

namespace Com.Drateza.Positioning.Realtime.Offline
{
	[global::Android.Runtime.Register ("com/drateza/positioning/realtime/offline/IProbabilityProvider", "", "Com.Drateza.Positioning.Realtime.Offline.IProbabilityProviderInvoker")]
	public interface IProbabilityProvider : global::Android.Runtime.IJavaObject {
		bool HasNewProbabilities {
			// The Java getter hasNewProbabilities is bound as a read-only C# property.
			[global::Android.Runtime.Register ("hasNewProbabilities", "()Z", "GetHasNewProbabilitiesHandler:Com.Drateza.Positioning.Realtime.Offline.IProbabilityProviderInvoker, Drateza.Android")]
			get;
		}

		/// <summary>
		///      This method is called in the background thread for each x and y position of the map. The height parameter can relate to a floor in case others are provided by the
		///      {@link IProbabilityProvider}
		/// </summary>
		/// <param name="p0">
		///      X position to compute.
		/// </param>
		/// <param name="p1">
		///      Y position to compute.
		/// </param>
		/// <param name="p2">
		///      Additional parameter, such as height or floor.
		/// </param>
		[global::Android.Runtime.Register ("getProbability", "(DDD)D", "GetGetProbability_DDDHandler:Com.Drateza.Positioning.Realtime.Offline.IProbabilityProviderInvoker, Drateza.Android")]
		double GetProbability (double p0, double p1, double p2);
	}
}
