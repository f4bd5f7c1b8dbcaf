/*
 * Binds a Java interface that returns a list of strings for a given object, so either Java or C#
 * can implement it.
 */
using Android.Runtime;

namespace Com.Drateza.Maps
{
	[global::Android.Runtime.Register ("com/drateza/maps/CacheableImageExtractor", "", "Com.Drateza.Maps.ICacheableImageExtractorInvoker")]
	public interface ICacheableImageExtractor : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// The JNI signature returns a raw java.util.List, and the string element type is declared
		/// only on the C# side.
		/// </summary>
		[global::Android.Runtime.Register ("getCacheableImages", "(Ljava/lang/Object;)Ljava/util/List;", "GetGetCacheableImages_Ljava_lang_Object_Handler:Com.Drateza.Maps.ICacheableImageExtractorInvoker, Drateza.Android")]
		global::System.Collections.Generic.IList<string> GetCacheableImages (global::Java.Lang.Object p0);
	}
}
