using Android.Runtime;

namespace Com.Drateza.Positioning.Realtime.Offline.Database
{
	[global::Android.Runtime.Register ("com/drateza/positioning/realtime/offline/database/ISurface", "", "Com.Drateza.Positioning.Realtime.Offline.Database.ISurfaceInvoker")]
	public interface ISurface : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// Returns a Java int (I), so a size beyond int range cannot be expressed.
		/// </summary>
		[global::Android.Runtime.Register ("byteSize", "()I", "GetByteSizeHandler:Com.Drateza.Positioning.Realtime.Offline.Database.ISurfaceInvoker, Drateza.Android")]
		int ByteSize ();

		/// <summary>
		///      Returns an approximate height value at a certain position.
		///      This method is called in the background thread.
		/// </summary>
		/// <param name="p0">
		///      X position to compute.
		/// </param>
		/// <param name="p1">
		///      Y position to compute.
		/// </param>
		/// <returns>
		///      Height value.
		/// </returns>
		[global::Android.Runtime.Register ("valueAt", "(DD)D", "GetValueAt_DDHandler:Com.Drateza.Positioning.Realtime.Offline.Database.ISurfaceInvoker, Drateza.Android")]
		double ValueAt (double p0, double p1);
	}
}
