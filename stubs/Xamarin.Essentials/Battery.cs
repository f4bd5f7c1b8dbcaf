// Stand-in for Xamarin.Essentials.Battery on this platform: the level comes from the console (`battery LEVEL`) or a test.
namespace Xamarin.Essentials
{
    public static class Battery
    {
        public static double ChargeLevel { get; set; } = 1.0;
    }
}
