// Stand-in for Xamarin.Essentials.AppInfo on this platform: the app package's version, settable by the head.
namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        public static string VersionString { get; set; } = "1.0.0";
        // The app resets its stored lists on builds up to 51; this head reports a later build.
        public static string BuildString { get; set; } = "52";
        public static System.Version Version => new System.Version(VersionString);
    }
}
