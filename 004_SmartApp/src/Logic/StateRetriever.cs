/*
 * Polls the server on timers and pushes alarm state, page data and app settings into shared state
 * objects. The constructor wires two Rx pipelines. One runs RetrieveInformation on a 10 s or 20 s
 * timer. The other runs RetrieveAppSettings while the UI is in the foreground, or in the
 * background when a new hash arrives and no settings are buffered. Each fetch converts Newtonsoft
 * JSON into model types and hands them to a state object, and most API failures are shown through
 * ShowApiError.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json.Linq;
using SmartApp.Common;
using static SmartApp.Model.Alarm;
using IncomingAlarm = SmartApp.Model.JSON.IncomingAlarm;
using IncomingAlerts = SmartApp.Model.JSON.IncomingAlerts;
using AlarmCircle = SmartApp.Model.JSON.AlarmCircle;
using ServersideUserSettings = SmartApp.Model.JSON.ServersideUserSettings;
using SmartApp.Model.Enum;
using SmartApp.State;
using SmartApp.Utility;
using Xamarin.Essentials;
using Xamarin.Forms;
using Logger = SmartApp.Common.Logger;

namespace SmartApp.Logic
{
    /// <summary>
    /// Holds no data of its own beyond lastHasResponse; every result is written straight into the
    /// injected state objects.
    /// </summary>
    public class StateRetriever
    {
        private readonly API _api;
        private readonly Observer _observer;
        private readonly Friends _friends;
        private readonly Responders _responders;
        private readonly ActiveAlarmCircle _activeAlarmCircle;
        private readonly UserAlarm _userAlarm;
        private readonly Settings _settings;
        private readonly UserSettings _userSettings;
        private readonly UserSession _userSession;
        private readonly NotificationProfile _notificationProfile;
        private readonly NotificationProfileSending _notificationProfileSending;
        private readonly Alerts _alerts;
        /// <summary>
        /// Although lazy, its Value is read in the constructor, so the buffer is created when this
        /// class is built.
        /// </summary>
        private readonly Lazy<MessageBuffer> _messageBuffer;
        private readonly Drateza _drateza;
        private readonly LocationManagerSettings _locationManagerSettings;
        private readonly Clock _clock;
        private readonly PreAlarmManDown _preAlarmManDown;
        private readonly PreAlarmManual _preAlarmManual;
        private readonly HwKey _hwKey;
        private readonly ActivePageView _activePage;
        private readonly UpdateSender _updateSender;

        /// <summary>
        /// Last update hash that triggered a background settings fetch; it starts empty, so the
        /// first non-empty hash counts as new.
        /// </summary>
        public BehaviorSubject<string> lastHasResponse = new BehaviorSubject<string>(string.Empty);

        public StateRetriever(UserSession userSession, IBackgroundState backgroundState, API api, Friends friends,
            UserAlarm userAlarm, Observer observer, Responders responders, ActiveAlarmCircle activeAlarmCircle,
            Settings settings, UserSettings userSettings, NotificationProfile notificationProfile,
            NotificationProfileSending notificationProfileSending, Alerts alerts,
            Lazy<MessageBuffer> messageBuffer, Drateza drateza, LocationManagerSettings locationManagerSettings, Clock clock,
            PreAlarmManDown preAlarmManDown,
            PreAlarmManual preAlarmManual, HwKey hwKey, ActivePageView activePage, UpdateSender updateSender)
        {
            _api = api;
            _observer = observer;
            _friends = friends;
            _userAlarm = userAlarm;
            _responders = responders;
            _activeAlarmCircle = activeAlarmCircle;
            _settings = settings;
            _userSettings = userSettings;
            _userSession = userSession;
            _notificationProfile = notificationProfile;
            _notificationProfileSending = notificationProfileSending;
            _alerts = alerts;
            _messageBuffer = messageBuffer;
            _drateza = drateza;
            _locationManagerSettings = locationManagerSettings;
            _clock = clock;
            _preAlarmManDown = preAlarmManDown;
            _preAlarmManual = preAlarmManual;
            _hwKey = hwKey;
            _updateSender = updateSender;

            _activePage = activePage;

            // CombineLatest emits only after all three sources have emitted once. Switch disposes
            // the previous timer whenever the inputs change, so at most one timer ticks and Never
            // halts polling. Example: signed in, backgrounded and in alarm gives a tick every 10
            // s; signed in, foreground and no alarm gives 20 s; signed out gives none. Each
            // timer's first tick is immediate. The async lambda is not awaited by Subscribe, so a
            // slow fetch can overlap the next tick.
            _userSession.IsSignedInEvents()
                .CombineLatest(
                    backgroundState.IsForegroundEvents(),
                    userAlarm.IsInAnyAlarm(),
                    (isSignedIn, isUIRunning, isInAlarm) => isSignedIn && (isUIRunning || isInAlarm)
                        ? isInAlarm ? Observable.Timer(DateTimeOffset.Now, TimeSpan.FromSeconds(10)) : Observable.Timer(DateTimeOffset.Now, TimeSpan.FromSeconds(20))
                        : Observable.Never<long>())
                .Switch()
                .Subscribe(async _ => { await RetrieveInformation(); });

            // Re-evaluated whenever any of the four sources emits, not only when the hash changes.
            // DistinctUntilChanged only suppresses repeats of the same hash.
            _userSession.IsSignedInEvents().CombineLatest(
                backgroundState.IsForegroundEvents(),
                _messageBuffer.Value.IsContainingSettings(),
                _updateSender.hashResponse.DistinctUntilChanged(),
                (isSignedIn, isUiRunning, isContainingSettings, hash) =>
                {
                    // Compared before lastHasResponse is updated below, so the check sees the
                    // previously recorded hash.
                    var isKnownHash = hash.Equals(lastHasResponse.Value);

                    // Signed in and in the foreground, every emission refetches settings, whatever
                    // the hash.
                    if (isSignedIn && isUiRunning) return true;

                    // In the background a fetch is skipped when signed out, when the message
                    // buffer already holds settings, or when the hash was seen before.
                    if (!isSignedIn || isContainingSettings || isKnownHash) return false;

                    // Only background-triggered fetches record the hash. Example: hash "A" arrives
                    // with last empty, so A is stored and a fetch runs; a later emission still
                    // carrying A returns false.
                    lastHasResponse.OnNext(hash);

                    return true;
                })
            .Subscribe(async updateSettings =>
                {
                    if (updateSettings)
                    {
                        await RetrieveAppSettings();
                    }
                });
        }

        /// <summary>
        /// Checks the active alarm first. Then, only outside an alarm, it refreshes the data behind
        /// the visible page.
        /// </summary>
        public async Task RetrieveInformation()
        {
            try
            {
                //Check alarm to see if alarm was resolved
                if (_userAlarm.GetActiveAlarm?.Id is long alarmId)
                {
                    // A missing alarm surfaces as an ApiResponseException and is handled by the
                    // catch below.
                    var alarm = ((JToken) await _api.GetAlarm(alarmId)).ToObject<IncomingAlarm>();

                    // An alarm whose actor is another user is dropped locally rather than
                    // resolved.
                    if (alarm.Actor.Id != _userSession.UserId)
                    {
                        Logger.D("STATERETRIEVER", "GetAlarm Actor doesn't match User");
                        _userAlarm.RemoveAlarm();
                    }
                    else if (alarm.State == AlarmState.Resolved)
                    {
                        _userAlarm.ResolveAlarm();
                    }
                    else
                    {
                        // While the alarm is still open, only its responder list is refreshed.
                        _responders.UpdateFull(alarm.Responders, AbstractCollectionState<Model.User, Model.JSON.User, int>.UpdateTrigger.LiveUpdate);
                    }
                }

                // Read after the removal or resolution above, so the same tick can already refresh
                // the page data.
                if (!_userAlarm.IsInAlarm)
                {
                    // Pages not listed here trigger no fetch.
                    switch (_activePage.CurrentActivePage)
                    {
                        case EContentPage.FriendsPage:
                            await GetAndProcesFriends();
                            break;
                        case EContentPage.ObserverPage:
                            await GetAndProcesObservers();
                            break;
                        case EContentPage.ResponderPage:
                            await GetAndProcessCurrentAlarmCircle(true);
                            break;
                        case EContentPage.InboxPage:
                            await GetAndProcesAlerts();
                            break;
                    }
                }
            }
            catch (ApiResponseException e)
            {
                // Only 412 clears the local alarm; other status codes are swallowed silently.
                if (e.StatusCode == HttpStatusCode.PreconditionFailed)
                {
                    Logger.D("STATERETRIEVER", $"GetAlarm exception: {e}");
                    _userAlarm.RemoveAlarm();
                }
            }
            catch (ApiNetworkException e)
            {
                Utility.Utility.ShowApiError(e);
            }
        }

        /// <summary>
        /// Unlike the other fetches, any non-API exception is also caught and reported to Crashes
        /// instead of propagating.
        /// </summary>
        public async Task GetAndProcesAlerts()
        {
            Logger.D("STATERETRIEVER", "Get and process Alerts");
            try
            {
                var allAlerts = await _api.GetAllAlerts();
                if (allAlerts != null)
                {
                    // The whole response maps to IncomingAlerts, whose list is added to the
                    // existing alerts rather than replacing them.
                    var incomingAlerts = ((JToken) allAlerts).ToObject<IncomingAlerts>();
                    _alerts.AddAlerts(incomingAlerts.ListOfAlerts);
                }
            }
            catch (ApiException e)
            {
                Utility.Utility.ShowApiError(e);
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
            }
        }

        public async Task GetAndProcesFriends()
        {
            Logger.D("STATERETRIEVER", "Get and process Friends");
            try
            {
                var friends = await _api.GetFriends();

                // A null response leaves the current friends list untouched.
                if (friends != null)
                {
                    // Friends sit under the "friends" key of the response.
                    var friendsList = friends["friends"].ToObject<List<Model.JSON.User>>();
                    _friends.UpdateFull(friendsList, AbstractCollectionState<Model.User, Model.JSON.User, int>.UpdateTrigger.LiveUpdate);
                }
            }
            catch (ApiException e)
            {
                Utility.Utility.ShowApiError(e);
            }
        }

        public async Task GetAndProcesObservers()
        {
            Logger.D("STATERETRIEVER", "Get and process Observers");
            try
            {
                var observers = await _api.GetObservers();

                if (observers != null)
                {
                    // Observers arrive under the "teamMembers" key, not "observers".
                    var observersList = observers["teamMembers"].ToObject<List<Model.JSON.User>>();
                    _observer.UpdateFull(observersList, AbstractCollectionState<Model.User, Model.JSON.User, int>.UpdateTrigger.LiveUpdate);
                }
            }
            catch (ApiException e)
            {
                Utility.Utility.ShowApiError(e);
            }
        }

        /// <summary>
        /// RetrieveInformation passes true; with false, only the circle itself is updated and the
        /// responder list is left as is.
        /// </summary>
        public async Task GetAndProcessCurrentAlarmCircle(bool updateUsers)
        {
            Logger.D("STATERETRIEVER", "Get and process AlarmCirlce");
            try
            {
                var currentAlarmCircle = await _api.GetInfoCurrentAlarmCircle();

                if (currentAlarmCircle != null)
                {
                    if (updateUsers)
                    {
                        // Responders are read from "responderUsers", separately from the circle's
                        // own Responders field used below.
                        var responderList = currentAlarmCircle["responderUsers"].ToObject<List<Model.JSON.User>>();
                        _responders.UpdateFull(responderList, AbstractCollectionState<Model.User, Model.JSON.User, int>.UpdateTrigger.LiveUpdate);
                    }

                    // The same response is read a second time as a whole object to build the
                    // circle model.
                    var alarmCircle = ((JToken) currentAlarmCircle).ToObject<AlarmCircle>();
                    _activeAlarmCircle.UpdateAlarmCircle(new Model.AlarmCircle(alarmCircle.Name, alarmCircle.Id, alarmCircle.Responders));
                }
            }
            catch (ApiException e)
            {
                Utility.Utility.ShowApiError(e);
            }
        }

        /// <summary>
        /// Applies one server settings object to many state holders in a fixed order.
        /// </summary>
        public async Task RetrieveAppSettings()
        {
            Logger.D("STATERETRIEVER", "Retrieve app settings");
            try
            {
                var settings = await _api.GetAppSettings();
                if (settings != null)
                {
                    var userSettings = ((JToken) settings).ToObject<ServersideUserSettings>();

                    // The clock is only synchronized when the server sent a timestamp.
                    if (userSettings.CurrentServerTimestamps.HasValue)
                    {
                        _clock.Synchronize(userSettings.CurrentServerTimestamps.Value);
                    }

                    // The nickname is applied unconditionally, even if it is null.
                    _userSession.UpdateUsername(userSettings.Nickname);

                    // On iOS below major version 13 the Drateza login is cleared before being passed
                    // on, so that feature receives null there whatever the server sent.
                    if (Device.RuntimePlatform == Device.iOS)
                    {
                        if (DeviceInfo.Version.Major < 13)
                        {
                            userSettings.DratezaLogin = null;
                        }
                    }

                    _drateza.UpdateDratezaLogin(userSettings.DratezaLogin);

                    // The whole settings object goes to user settings after DratezaLogin may have
                    // been nulled, so user settings see the same value.
                    _userSettings.UpdateFromServer(userSettings);

                    // A null LocationDetectorSettings keeps the current location settings.
                    if (userSettings.LocationDetectorSettings != null)
                    {
                        _locationManagerSettings.UpdateLocationSettings(userSettings.LocationDetectorSettings);
                    }

                    // These four values are passed on even when null, so each receiver decides how
                    // to treat a missing value.
                    _notificationProfile.UpdateFromServer(userSettings.NotificationProfile);
                    _notificationProfileSending.UpdateFromServer(userSettings.NotificationProfileSending);
                    _preAlarmManDown.UpdateFromServer(userSettings.NoMovementPreAlarmTimer);
                    _preAlarmManual.UpdateFromServer(userSettings.PreAlarmValue);
                    // Written directly to the settings field rather than through an update method.
                    _settings.SMSFallbackPhoneNumber = userSettings.SMSNumber;
                    // Hardware key settings are only replaced when the server sent them.
                    if (userSettings.HwKeySettings != null)
                    {
                        _hwKey.UpdateFromServer(userSettings.HwKeySettings);
                    }
                }
            }
            catch (ApiException e)
            {
                Utility.Utility.ShowApiError(e);
            }
        }
    }
}
