/*
 * Holds the device push token in one static BehaviorSubject that every instance shares. Each new
 * instance seeds the subject from settings. OnToken writes a new token to settings and then
 * publishes it. Callers can read the token directly or observe it. RequestToken raises the static
 * RequestTokenHandler only while HasToken is false.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using ReactiveUI;

namespace SmartApp.Common
{
    public class PushToken
    {
        /// <summary>
        /// Because the subject is static, building a second PushToken reseeds the value that
        /// earlier instances already observe.
        /// </summary>
        private static readonly BehaviorSubject<string?> _token = new BehaviorSubject<string?>(value: null);

        private readonly Settings _settings;

        public static EventHandler RequestTokenHandler;
        public IObservable<string?> Token = _token.DistinctUntilChanged();

        public bool HasToken()
        {
            return !string.IsNullOrEmpty(_token.Value);
        }

        public PushToken(Settings settings)
        {
            _settings = settings;
            _token.OnNext(_settings.DeviceToken);
            LogPushToken();
        }

        /// <summary>
        /// Tests only for null, so an empty string maps to true here even though HasToken returns
        /// false for it. When the current token is null, DistinctUntilChanged drops the mapped
        /// false that repeats the leading false.
        /// </summary>
        public IObservable<bool> HasTokenEvents => _token
                                                    .Select(token => token != null ? true : false)
                                                    .StartWith(false)
                                                    .DistinctUntilChanged()
                                                    .ObserveOn(RxApp.MainThreadScheduler);
        public void RequestToken()
        {
            if (!HasToken())
            {
                RequestTokenHandler?.Invoke(this, null);
            }
        }

        public string GetToken()
        {
            return _token.Value;
        }

        public void OnToken(string token)
        {
            _settings.DeviceToken = token;
            _token.OnNext(token);
            LogPushToken();
        }

        private void LogPushToken()
        {
            var t = _token.Value ?? string.Empty;
            // Logs at most four characters after the first colon. For "ab:cdefgh", IndexOf gives
            // 2, so the start is 3, diff is 6 and the length is capped to 4, giving "cdef". With
            // no colon the start is 0. With an empty token or a trailing colon the length is 0, so
            // Substring stays in range.
            int startindex = t.IndexOf(":")+1;
            int startindex2;
            if (startindex < t.Length)
            {
                startindex2 = startindex;
            }
            else
            {
                startindex2 = t.Length;
            }

            int diff = t.Length - startindex2;
            int startindex3;
            if(diff > 4)
            {
                startindex3 = 4;
            }
            else
            {
                startindex3 = diff;
            }

            Logger.D("PUSHTOKEN", "Init " + t.Substring(startindex2, startindex3) + ".......");
        }
    }
}
