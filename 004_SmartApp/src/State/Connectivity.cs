/*
 * Offers a stream that says whether full internet access is available, built on Xamarin.Essentials
 * connectivity events.
 */
using System;
using System.Reactive.Linq;

namespace SmartApp.State
{
    public static class Connectivity
    {
        /// <summary>
        /// Each subscription attaches its own ConnectivityChanged handler and removes it on
        /// unsubscribe. It emits the current state first, then drops repeated values.
        /// </summary>
        public static IObservable<bool> InternetAccessible
            => Observable
                .FromEventPattern<Xamarin.Essentials.ConnectivityChangedEventArgs>(
                    handler => Xamarin.Essentials.Connectivity.ConnectivityChanged += handler,
                    handler => Xamarin.Essentials.Connectivity.ConnectivityChanged -= handler
                )
                .Select(e => e.EventArgs.NetworkAccess.HasInternet())
                .StartWith(Xamarin.Essentials.Connectivity.NetworkAccess.HasInternet())
                .DistinctUntilChanged();

    }

    static class NetworkAccessEx
    {
        /// <summary>
        /// Only NetworkAccess.Internet counts; Local, ConstrainedInternet and the rest give false.
        /// </summary>
        public static bool HasInternet(this Xamarin.Essentials.NetworkAccess access) =>
            access == Xamarin.Essentials.NetworkAccess.Internet;
    }
}
