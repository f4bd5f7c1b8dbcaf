/*
 * Turns a stream of optional locations into display text: a no-location message, a non-empty
 * Drateza entity name, or a "near address" line built from reverse geocoding. Each location is
 * awaited inside SelectMany, so lookups can overlap and their results can arrive out of order. The
 * stream starts with the retrieving-address text and drops consecutive repeats.
 */
using System;
using System.Reactive.Linq;
using SmartApp.Model;
using SmartApp.Resources;
using Xamarin.Essentials;


namespace SmartApp.Utility {
    public static class LocationEx {
        public static IObservable<string> Geocode(this IObservable<Model.Location?> observable) {
            return observable
                .SelectMany(
                    async location => {
                        // A null location skips both the entity name and the geocoding.
                        if (location == null) {
                            return Strings.no_location;
                        }

                        // A non-empty Drateza entity name wins over reverse geocoding, so no lookup
                        // is made for it.
                        if (!string.IsNullOrEmpty(location.Value.Drateza?.EntityName)) {
                            Common.Logger.D("GEOCODE", "Use drateza info");
                            return location.Value.Drateza?.EntityName;
                        }

                        var placemark = await location.Value.CurrentCoordinates.Geocode();
                        if (placemark != null) {
                            var address = placemark.ToAddress();
                            if (!string.IsNullOrEmpty(address)) {
                                return string.Format(Strings.near_x, address);
                            }
                        }

                        // When geocoding gives no placemark or an empty address, the pending text
                        // stays, so DistinctUntilChanged usually suppresses it.
                        return Strings.retrieving_address;
                    })
                .StartWith(Strings.retrieving_address)
                .DistinctUntilChanged();
        }
    }
}
