/*
 * Keeps the location detector settings in a subject seeded from Settings, publishes each change to
 * subscribers and then writes it back to Settings.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;

using SmartApp.Common;
using SmartApp.Model;

namespace SmartApp.State
{
    public class LocationManagerSettings
    {
        private readonly Settings _settings;
        private readonly BehaviorSubject<LocationDetectorSettings> _state;

        /// <summary>
        /// New subscribers get the current value at once, and an update equal to the last one is
        /// not passed on again.
        /// </summary>
        public IObservable<LocationDetectorSettings> LocationSettings => _state
          .DistinctUntilChanged();

        public double DefaultDistance => _state.Value.DefaultDistance;

        public LocationManagerSettings(Settings settings)
        {
            _settings = settings;
            _state = new BehaviorSubject<LocationDetectorSettings>(settings.LocationDetectorSettings);
        }

        public void UpdateLocationSettings(LocationDetectorSettings settings)
        {
            // Subscribers see the new value before Settings is assigned.
            _state.OnNext(settings);

            _settings.LocationDetectorSettings = settings;
        }
    }
}
