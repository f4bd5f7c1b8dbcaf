/*
 * Binds a Java function of two doubles that returns a double, so C# or Java code can supply the
 * combining rule.
 */
using Android.Runtime;

namespace Com.Drateza.Positioning.Realtime.Offline
{
	[global::Android.Runtime.Register ("com/drateza/positioning/realtime/offline/IProbabilityMergeFunction", "", "Com.Drateza.Positioning.Realtime.Offline.IProbabilityMergeFunctionInvoker")]
	public interface IProbabilityMergeFunction : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// In (DD)D, both arguments and the result are Java doubles, mapped to C# double.
		/// </summary>
		[global::Android.Runtime.Register ("operate", "(DD)D", "GetOperate_DDHandler:Com.Drateza.Positioning.Realtime.Offline.IProbabilityMergeFunctionInvoker, Drateza.Android")]
		double Operate (double p0, double p1);
	}
}
