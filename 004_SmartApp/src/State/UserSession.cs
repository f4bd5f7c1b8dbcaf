/*
 * Tracks the user's session as one of three observable states (signed out, signed in, suspended)
 * and stores that state and the auth token in Settings. The constructor restores the stored token
 * and state. It then reacts to suspension changes from UserSettings and to new push device tokens,
 * sending device tokens to the server and queuing them in MessageBuffer when that fails. Login
 * stores the returned token and identity, then loads server settings, the current alarm circle and
 * alerts before publishing SignedIn. Every state change goes through SetSessionSate, which saves
 * the state before emitting it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using SmartApp.Common;
using SmartApp.Model;
using ServersideUserSettings = SmartApp.Model.JSON.ServersideUserSettings;
using IncomingAlerts = SmartApp.Model.JSON.IncomingAlerts;
using SmartApp.Resources;
using SmartApp.Utility;
using SmartApp.Utility.UserDialogsEx;

namespace SmartApp.State
{
    public class UserSession
    {
        private readonly API _api;
        private readonly PushToken _pushToken;
        private readonly Settings _settings;
        private readonly UserSettings _userSettings;
        private readonly Alerts _alerts;
        private readonly Responders _responders;
        private readonly ActiveAlarmCircle _activeAlarmCircle;
        private readonly NotificationProfile _notificationProfile;
        private readonly NotificationProfileSending _notificationProfileSending;
        /// <summary>
        /// Both are wrapped in Lazy and read through .Value, so they are only created on first use,
        /// not when the session is constructed.
        /// </summary>
        private readonly Lazy<UserAlarm> _userAlarm;
        private readonly Lazy<MessageBuffer> _messageBuffer;
        public string Username { get; private set; }
        public int UserId { get; private set; }

        /// <summary>
        /// BehaviorSubject replays its latest value to each new subscriber; the constructor
        /// replaces this initial SignedOut right away.
        /// </summary>
        private readonly BehaviorSubject<ESessionState> _sessionState =
            new BehaviorSubject<ESessionState>(ESessionState.SignedOut);

        /// <summary>
        /// Repeated values are dropped, so calling SetSessionSate(SignedOut) twice in a row reaches
        /// subscribers once.
        /// </summary>
        public IObservable<ESessionState> State => _sessionState.DistinctUntilChanged();

        public ESessionState CurrentState => _sessionState.Value;

        public enum ESessionState
        {
            SignedOut,
            SignedIn,
            Suspended
        }

        public UserSession(API api,
            PushToken pushToken,
            Settings settings,
            UserSettings userSettings,
            Alerts alerts,
            Responders responders,
            ActiveAlarmCircle activeAlarmCircle,
            NotificationProfile notificationProfile,
            NotificationProfileSending notificationProfileSending,
            Lazy<UserAlarm> userAlarm,
            Lazy<MessageBuffer> messageBuffer
        )
        {
            _api = api;
            _pushToken = pushToken;
            _settings = settings;
            _userSettings = userSettings;
            _alerts = alerts;
            _responders = responders;
            _activeAlarmCircle = activeAlarmCircle;
            _notificationProfile = notificationProfile;
            _notificationProfileSending = notificationProfileSending;
            _userAlarm = userAlarm;
            _messageBuffer = messageBuffer;

            // Identity and token are read from stored settings, so a restarted app resumes the
            // earlier session without calling Login.
            UserId = _settings.UserId;
            Username = _settings.Username;

            _api.JsonWebToken = _settings.Token;

            // Without a token the stored state is ignored, so a saved SignedIn with no token still
            // starts as SignedOut.
            if (_api.JsonWebToken != null)
            {
                SetSessionSate(_settings.UserSessionSate);
            }
            else
            {
                SetSessionSate(ESessionState.SignedOut);
            }

            // Only switches between SignedIn and Suspended; a suspension flag that arrives while
            // SignedOut changes nothing.
            _userSettings.IsSuspended.Subscribe(isSuspended =>
            {
                if (_sessionState.Value == ESessionState.SignedIn && isSuspended)
                {
                    SetSessionSate(ESessionState.Suspended);
                }
                else if (_sessionState.Value == ESessionState.Suspended && !isSuspended)
                {
                    SetSessionSate(ESessionState.SignedIn);
                }
            });

            // Runs only when there is both a session token and a device token; the server's reply
            // carries a new token that replaces the current one.
            _pushToken.Token.Subscribe(async deviceToken =>
            {
                if (_api.JsonWebToken != null && deviceToken != null)
                {
                    try
                    {
                        Logger.D("USERSESSION", "Update device token");
                        UpdateJsonWebToken(await _api.UpdateDeviceToken(deviceToken));
                    }
                    catch (ApiException)
                    {
                        Logger.D("USERSESSION", "Update server failed");
                        // The device token is kept in the message buffer for a later send instead
                        // of being lost.
                        _messageBuffer.Value.AddUpdateDeviceTokenToMessageBuffer(deviceToken);
                    }
                    finally
                    {
                        // Runs after both success and failure, so the API is told the update
                        // attempt has finished either way.
                        _api.UpdateDeviceTokenCompleted();
                    }
                }
            });
        }

        /// <summary>
        /// Expects a "token" field in the response; the token is also stored in settings so the
        /// constructor can restore it on the next start.
        /// </summary>
        public void UpdateJsonWebToken(JObject response)
        {
            _api.JsonWebToken = response["token"].ToObject<string>();
            _settings.Token = _api.JsonWebToken;
        }

        /// <summary>
        /// Both SignedOut and Suspended map to false, so moving between them emits nothing; values
        /// are delivered on the ReactiveUI main-thread scheduler.
        /// </summary>
        public IObservable<bool> IsSignedInEvents() => _sessionState.Select(state => state.IsSignedIn())
                                              .DistinctUntilChanged()
                                              .ObserveOn(ReactiveUI.RxApp.MainThreadScheduler);

        public async Task<ESessionState> Login(string username, string password)
        {
            var resultSessionState = ESessionState.SignedOut;

            try
            {
                var deviceToken = _pushToken.GetToken();
                // The device token and the last known alert id are sent together with the
                // credentials.
                var response = await _api.Login(username, password, deviceToken, _alerts.LastAlertId());
                UpdateJsonWebToken(response);
                UserId = response["userId"].ToObject<int>();
                Username = response["username"].ToObject<string>();

                // GetFirstInfo catches its own ApiExceptions and shows them, so a failed fetch
                // there does not stop the sign-in.
                await GetFirstInfo();

                // Saved only after GetFirstInfo, which may have replaced Username with the
                // server's nickname; that nickname is what gets stored.
                _settings.UserId = UserId;
                _settings.Username = Username;
                resultSessionState = ESessionState.SignedIn;
            }
            catch (ApiException e)
            {
                resultSessionState = ESessionState.SignedOut;
                throw e;
            }
            finally
            {
                // Publishes whatever result was reached, so any exception leaves the session
                // SignedOut before it propagates to the caller.
                SetSessionSate(resultSessionState);
            }

            // Only reached when no exception was thrown, so the value returned here is SignedIn.
            return resultSessionState;
        }

        /// <summary>
        /// Runs three separate fetches, each with its own catch, so a failure in one does not skip
        /// the others.
        /// </summary>
        private async Task GetFirstInfo()
        {
            // The server settings fetch is skipped while the message buffer holds settings, so the
            // buffered settings are left as they are.
            if (!_messageBuffer.Value.IsContainingAnySettings())
            {
                try
                {
                    var jsonObjectSettings = await _api.GetAppSettings();
                    if (jsonObjectSettings != null)
                    {
                        var serversideUserSettings =
                            jsonObjectSettings.ToObject<ServersideUserSettings>();
                        UpdateUsername(serversideUserSettings.Nickname);
                        _userSettings.UpdateFromServer(serversideUserSettings);
                        _notificationProfile.UpdateFromServer(serversideUserSettings.NotificationProfile);
                        _notificationProfileSending.UpdateFromServer(serversideUserSettings.NotificationProfileSending);
                    }
                }
                catch (ApiException e)
                {
                    Utility.Utility.ShowApiError(e);
                }
            }

            try
            {
                var jsonObjectAlarmCircle = await _api.GetInfoCurrentAlarmCircle();
                if (jsonObjectAlarmCircle != null)
                {
                    // The responder list is only replaced from the circle data when no alarm is
                    // active; the circle itself is always updated below.
                    if (_userAlarm.Value.GetActiveAlarm == null)
                    {
                        var responders = jsonObjectAlarmCircle["responderUsers"].ToObject<List<Model.JSON.User>>();
                        _responders.UpdateFull(responders,
                                               AbstractCollectionState<Model.User, Model.JSON.User, int>.UpdateTrigger.LiveUpdate);
                    }

                    var alarmCircle =
                        jsonObjectAlarmCircle.ToObject<Model.JSON.AlarmCircle>();
                    _activeAlarmCircle.UpdateAlarmCircle(new Model.AlarmCircle(alarmCircle.Name,
                                                                               alarmCircle.Id,
                                                                               alarmCircle.Responders));
                }
            }
            catch (ApiException e)
            {
                Utility.Utility.ShowApiError(e);
            }

            try
            {
                var jsonObjectAlerts = await _api.GetAllAlerts();
                if (jsonObjectAlerts != null)
                {
                    // The JObject is turned back into a string so JsonConvert can deserialize it
                    // into IncomingAlerts.
                    var incomingAlerts = JsonConvert.DeserializeObject<IncomingAlerts>(jsonObjectAlerts.ToString());
                    _alerts.AddAlerts(incomingAlerts.ListOfAlerts);
                }
            }
            catch (ApiException e)
            {
                Utility.Utility.ShowApiError(e);
            }
        }

        /// <summary>
        /// On success the token is cleared; on ApiException the token is kept and the logout is
        /// queued in the buffer. Either way the state ends as SignedOut.
        /// </summary>
        public async Task Logout()
        {
            try
            {
                await _api.Logout();
                SetLogout();
            }
            catch (ApiException)
            {
                _messageBuffer.Value.AddLogoutToMessageBuffer();
            }
            finally
            {
                SetSessionSate(ESessionState.SignedOut);
            }
        }

        public async Task ChooseApiEnvironment()
        {
            // The values are cast to nullable so that cancelling the sheet can return null, which
            // leaves everything unchanged.
            var newEnvironment = await UserDialogs.Instance.ActionSheetAsync("Choose environment",
                                                                             Enum.GetValues(typeof(API.Environment))
                                                                                 .Cast<API.Environment?>(),
                                                                             environment => environment.ToString());

            if (newEnvironment != null)
            {
                if (_sessionState.Value != ESessionState.SignedOut)
                {
                    await Logout();
                    // Clears the token even if Logout failed and kept it.
                    SetLogout();
                }

                _settings.ServerEnvironment = newEnvironment.Value;
                // Clearing the buffer drops any messages queued for the previous environment.
                _messageBuffer.Value.Clear();
            }
        }

        public void UpdateUsername(string username)
        {
            Username = username;
        }

        /// <summary>
        /// Shows a four-second toast, clears the token and the message buffer, then publishes
        /// SignedOut.
        /// </summary>
        public void LogoutTriggeredByServer()
        {
            UserDialogs.Instance.ToastSafe(Strings.logout_from_server, TimeSpan.FromSeconds(4));
            SetLogout();
            _messageBuffer.Value.Clear();
            SetSessionSate(ESessionState.SignedOut);
        }

        /// <summary>
        /// Clears only the token; callers publish the new session state themselves.
        /// </summary>
        public void SetLogout()
        {
            _api.JsonWebToken = null;
            _settings.Token = null;
        }

        private void SetSessionSate(ESessionState eSessionState)
        {
            switch (eSessionState)
            {
                case ESessionState.SignedIn:
                    Logger.D("USERSESSION", "Signed in");
                    break;

                case ESessionState.SignedOut:
                    Logger.D("USERSESSION", "Signed out");
                    break;

                case ESessionState.Suspended:
                    Logger.D("USERSESSION", "Suspended");
                    break;
            }

            // The state is saved before it is emitted, so subscribers that read settings see the
            // new value.
            _settings.UserSessionSate = eSessionState;
            _sessionState.OnNext(eSessionState);
        }
    }

    static class SessionStateMethods
    {
        /// <summary>
        /// Only SignedIn counts; Suspended is treated as not signed in.
        /// </summary>
        public static bool IsSignedIn(this UserSession.ESessionState state)
        {
            return state == UserSession.ESessionState.SignedIn;
        }
    }
}
