using System;
using Com.Drateza.Movinsdk_googlemaps;
using Com.Drateza.Sdk;
using Stubs.JavaSdks;

namespace Example
{
    /// <summary>Creates a DratezaSupportMapFragment, gives it a map from the SDK and a floor, and prints them read back.</summary>
    static class Program
    {
        sealed class SdkCallback : Java.Lang.Object, IDratezaSDKCallback
        {
            public void Initialized(bool p0, Java.Lang.Exception p1) => Console.WriteLine("SDK " + DratezaSDK.VersionString + " initialized: " + p0);
        }

        static void Main()
        {
            JavaSdks.Register();
            DratezaSDK.Initialize("example", "example-key", null, new SdkCallback());
            var fragment = new DratezaSupportMapFragment { DratezaMap = DratezaSDK.GetMap("hq"), Floor = 1 };
            Console.WriteLine($"fragment map: {fragment.DratezaMap.Id} ({fragment.DratezaMap.Name}), floor: {fragment.Floor}");
        }
    }
}
