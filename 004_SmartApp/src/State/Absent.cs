/*
 * Holds an absent flag in a BehaviorSubject seeded from the persisted Settings value, readable as
 * a current value or as a stream. SetAbsent pushes the value to subscribers first and then writes
 * the same value back to Settings, so the stored flag tracks the stream.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;

using SmartApp.Common;

namespace SmartApp.State
{
    public class Absent
    {
        private readonly API _api;
        private readonly Settings _settings;
        private readonly Lazy<UserSettings> _userSettings;
        private readonly Lazy<MessageBuffer> _messageBuffer;

        /// <summary>
        /// New subscribers get the current value at once, and repeats of the same value are
        /// dropped.
        /// </summary>
        public IObservable<bool> IsAbsent { get { return _state.DistinctUntilChanged(); } }
        public bool CurrentAbsent => _state.Value;

        private readonly BehaviorSubject<bool> _state;

        public Absent(API api, Settings settings, Lazy<MessageBuffer> messageBuffer, Lazy<UserSettings> userSettings)
        {
            _api = api;
            _settings = settings;
            _messageBuffer = messageBuffer;
            _userSettings = userSettings;

            _state = new BehaviorSubject<bool>(settings.IsAbsent);
        }

        public async Task Toggle()
        {
        }

        internal void SetAbsent(bool isAbsent)
        {
            _state.OnNext(isAbsent);
            _settings.IsAbsent = isAbsent;
        }
    }
}
