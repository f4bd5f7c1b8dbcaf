/*
 * Keeps the signed-in user's one outgoing alarm, publishes it through a BehaviorSubject and stores
 * it as JSON in settings so it can be resumed after the next sign-in. A trigger first runs a
 * pre-alarm countdown through PreAlarmGenerator. Background loops then send the create,
 * escalate-to-emergency or resolve update to the API until it succeeds, buffering the alarm and
 * backing off between tries; on Android they can also fall back to SMS. Every background task
 * takes its token from one shared CancellationTokenSource, and CancelSendingRoutine swaps that
 * source before a new routine starts, so older routines stop. Derived observables expose the
 * active alarm, its id, VoIP session, type and state, and two methods send this user's answer to
 * other users' alarms.
 */
using Acr.UserDialogs;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using ReactiveUI;
using SmartApp.Common;
using SmartApp.Model;
using static SmartApp.Model.Alarm;
using SmartApp.Model.Alert;
using SmartApp.Model.Enum;
using SmartApp.Model.Interfaces;
using System;
using System.Linq;
using System.Net;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SmartApp.State
{
    /// <summary>
    /// Dispose only releases the shared token source; the sign-in subscription made in the
    /// constructor is kept.
    /// </summary>
    public class UserAlarm : IDisposable
    {
        private readonly Alerts alerts;
        private readonly UserSession userSession;
        private readonly Settings settings;

        /// <summary>
        /// Shared by the pre-alarm task and all send loops. CancelSendingRoutine cancels it and
        /// puts a fresh source here, so a loop started with an older token stops at its next
        /// ThrowIfCancellationRequested or cancellable await.
        /// </summary>
        private CancellationTokenSource _cts = new CancellationTokenSource();

        private readonly PreAlarmGenerator _preAlarmGenerator;
        /// <summary>
        /// Each Lazy value is created on first use of Value; the SMS sender is null when the
        /// constructor argument is left out.
        /// </summary>
        private readonly Lazy<MessageBuffer> messageBuffer;
        private readonly Lazy<ILocalSMSSender> _localSMSSender;
        private readonly Lazy<Drateza> _drateza;
        private readonly Lazy<Voip> _voip;

        private readonly LocationTracker _locationTracker;
        private readonly API _api;
        private readonly Clock _clock;
        private readonly PushToken _pushToken;

        /// <summary>
        /// Starts as null. Save pushes every change, and a new subscriber at once receives the
        /// latest alarm or null.
        /// </summary>
        public readonly BehaviorSubject<OutgoingAlarm> currentAlarm = new BehaviorSubject<OutgoingAlarm>(null);

        public UserAlarm(
            Alerts alerts,
            UserSession userSession,
            Settings settings,
            API api,
            LocationTracker locationTracker,
            Lazy<MessageBuffer> messageBuffer,
            Lazy<Drateza> drateza,
            PreAlarmGenerator preAlarmGenerator,
            Clock clock,
            PushToken pushToken,
            Lazy<Voip> voip,
            Lazy<ILocalSMSSender> localSMSSender = null
        )
        {
            this.alerts = alerts;
            this.userSession = userSession;
            this.settings = settings;
            this._localSMSSender = localSMSSender;
            this._preAlarmGenerator = preAlarmGenerator;
            this.messageBuffer = messageBuffer;
            this._drateza = drateza;
            this._locationTracker = locationTracker;
            this._api = api;
            this._clock = clock;
            this._voip = voip;
            this._pushToken = pushToken;
            _cts = new CancellationTokenSource();

            // This is to support app start/ app bound to existing alarm
            userSession.IsSignedInEvents().Subscribe((bool isSignedIn) =>
            {
                // On sign-in the stored alarm is read back and the step the server has not
                // confirmed is resumed. The checks run in a fixed order: a pre-alarm restarts its
                // countdown. An unresolved alarm with an escalation not yet confirmed resends only
                // the escalation, even if its create was never confirmed. Otherwise an unresolved
                // alarm resends its create. A resolved one with an unconfirmed resolve resends the
                // resolve. An alarm whose steps are all confirmed is only published.
                if (isSignedIn)
                {
                    OutgoingAlarm outGoingAlarm = null;
                    var jsonAlarm = settings.CurrentAlarm;
                    var alarmId = settings.CurrentAlarmId;
                    if (jsonAlarm != null)
                    {
                        // If the JSON yields null, no routine starts and null is published below.
                        outGoingAlarm = JsonConvert.DeserializeObject<OutgoingAlarm>(jsonAlarm);

                        if (outGoingAlarm != null)
                        {
                            if (outGoingAlarm.State == AlarmState.PreAlarm)
                            {
                                // The countdown restarts with the full configured time, not the
                                // time that was left before the app stopped.
                                CreatePreAlarm(outGoingAlarm, GetPreAlarmTime(outGoingAlarm.Type), _cts.Token);
                            }
                            else if (outGoingAlarm.State != AlarmState.Resolved && outGoingAlarm.ToEmergencyAlertId != null && !outGoingAlarm.ToEmergencySentToServer)
                            {
                                SendToEmergencyAlarm(outGoingAlarm, _cts.Token);
                            }
                            else if (outGoingAlarm.State != AlarmState.Resolved && !outGoingAlarm.CreateSentToServer)
                            {
                                SendCreateAlarm(outGoingAlarm, _cts.Token);
                            }
                            else if (outGoingAlarm.State == AlarmState.Resolved && !outGoingAlarm.ResolveSentToServer)
                            {
                                SendResolveAlarm(outGoingAlarm, _cts.Token);
                            }
                        }

                        currentAlarm.OnNext(outGoingAlarm);
                    }
                }
                else
                {
                    // On sign-out the routines stop and null is published, but settings are not
                    // cleared, so the stored alarm comes back on the next sign-in.
                    CancelSendingRoutine();
                    currentAlarm.OnNext(null);
                }
            });
        }

        public void TriggerEmergencyAlarm()
        {
            TriggerAlarm(AlarmType.Emergency);
        }

        public void TriggerAssistanceAlarm()
        {
            TriggerAlarm(AlarmType.Assistance);
        }

        /// <summary>
        /// Passing true makes the pre-alarm time 0, so the countdown is skipped.
        /// </summary>
        public void TriggerManDownAlarm(bool isPreAlarmFinished)
        {
            TriggerAlarm(AlarmType.ManDown, isPreAlarmFinished);
        }

        /// <summary>
        /// The escalation check must come before IsInAlarm; an unresolved assistance alarm would
        /// otherwise make the Emergency trigger return early. Any other trigger while an unresolved
        /// alarm exists is ignored. GetCurrentAlarmType is only non-null for an unresolved alarm.
        /// </summary>
        public void TriggerAlarm(AlarmType type, bool isPreAlarmFinished = false)
        {
            if (GetCurrentAlarmType == AlarmType.Assistance && type == AlarmType.Emergency)
            {
                EscalateAlarmToEmergency();
                return;
            }

            if (IsInAlarm)
            {
                return;
            }

            _voip.Value.StopVoipCall(); // stop playing audiofile if exists

            var newAlertId = Alert.GenerateRandomId();
            var alert = new OutgoingAlarmAlert()
            {
                Id = newAlertId,
                OutgoingStatus = null,
                AlarmType = type,
                Subject = userSession.Username,
                Timestamp = _clock.UtcNow,
                State = AlarmState.PreAlarm
            };

            // Id stays unset; it is filled from the server's response once the create update
            // succeeds.
            var newAlarm = new OutgoingAlarm()
            {
                UniqueAlarmIdentifier = Guid.NewGuid(),
                Type = type,
                State = AlarmState.PreAlarm,
                CreateAlertId = alert.Id
            };

            Logger.D("USERALARM", $"Create {type} alarm");

            Save(newAlarm);
            alerts.AddAlert(alert);

            // Stops any routine still running, such as a resolve loop for the previous alarm, so
            // the new pre-alarm gets a fresh token.
            CancelSendingRoutine();
            // Example: a ManDown trigger with NoMovementPreAlarm set to Thirty gives 30; the same
            // trigger with isPreAlarmFinished true gives 0.
            CreatePreAlarm(newAlarm, isPreAlarmFinished ? 0 : GetPreAlarmTime(newAlarm.Type), _cts.Token);
        }

        /// <summary>
        /// Resolves in one of three ways: with no alarm it only stops routines. An alarm still in
        /// pre-alarm, or already resolved, is closed locally without a server call. An alarm past
        /// pre-alarm gets a resolve alert and a resolve send loop.
        /// </summary>
        public void ResolveAlarm()
        {
            var alarm = currentAlarm.Value;

            if (alarm == null)
            {
                CancelSendingRoutine();

                return;
            }

            // A pre-alarm has not been sent to the server, so cancelling its alerts is enough. An
            // already resolved alarm also lands here, which stops any resolve loop still running
            // for it.
            if (alarm.State == AlarmState.PreAlarm || alarm.State == AlarmState.Resolved)
            {
                CancelSendingRoutine();

                // When the alarm has no id for that alert, -1 is looked up instead.
                var createAlert = alerts.Find(alarm.CreateAlertId ?? -1) as OutgoingAlarmAlert;
                alerts.SetAlertStatus(createAlert, OutgoingAlertStatus.Cancelled);
                var toEmergencyAlert = alerts.Find(alarm.ToEmergencyAlertId ?? -1) as OutgoingAlarmAlert;
                alerts.SetAlertStatus(toEmergencyAlert, OutgoingAlertStatus.Cancelled);

                alarm.State = AlarmState.Resolved;
                Save(alarm);
                return;
            }

            // The resolve needs its own alert, so its status can be followed apart from the create
            // and escalation alerts.
            var resolveAlert = new OutgoingAlarmAlert()
            {
                Id = Alert.GenerateRandomId(),
                AlarmType = alarm.Type,
                OutgoingStatus = null,
                State = AlarmState.Resolved,
                Subject = userSession.Username,
                Timestamp = _clock.UtcNow
            };

            alerts.AddAlert(resolveAlert);

            alarm.State = AlarmState.Resolved;

            alarm.ResolveAlertId = resolveAlert.Id;
            // ClientResolvedOn is the base for the resolve loop's SMS hold-off and retry delays.
            alarm.ClientResolvedOn = _clock.UtcNow;

            Logger.D("USERALARM", "Alarm resolved");
            Save(alarm);

            // The new state is saved first; cancelling then stops any create or escalation loop
            // before the resolve loop starts on the new token.
            CancelSendingRoutine();

            SendResolveAlarm(alarm, _cts.Token);
        }

        /// <summary>
        /// Drops the alarm locally without telling the server; the send loops call it when the
        /// server answers 412 Precondition Failed.
        /// </summary>
        public void RemoveAlarm()
        {
            CancelSendingRoutine();
            Save(null);

            Logger.D("USERALARM", "Alarm removed");
        }

        /// <summary>
        /// Needs a current alarm, since its Id is read straight away; TriggerAlarm calls this only
        /// when an unresolved assistance alarm exists.
        /// </summary>
        public void EscalateAlarmToEmergency()
        {
            var alarm = currentAlarm.Value;

            Logger.D("USERALARM", $"Escalating assistance alarm {alarm.Id ?? -1} to emergency");

            var alert = new OutgoingAlarmAlert()
            {
                Id = Alert.GenerateRandomId(),
                AlarmType = AlarmType.Emergency,
                OutgoingStatus = null,
                State = alarm.State,
                Subject = userSession.Username,
                Timestamp = _clock.UtcNow
            };

            alerts.AddAlert(alert);

            alarm.Type = AlarmType.Emergency;
            alarm.ToEmergencyAlertId = alert.Id;

            Logger.D("USERALARM", "EscalateToEmergency alarm");

            // During pre-alarm nothing is sent yet. Once the countdown finishes, CreatePreAlarm
            // sees ToEmergencyAlertId and sends the escalation in place of the create.
            if (alarm.State == AlarmState.PreAlarm)
            {
                alerts.SetAlertStatus(alert, OutgoingAlertStatus.PreAlarm);

                Save(alarm);
                return;
            }

            // ClientAlarmToEmergencyOn is the base for the escalation loop's SMS schedule and
            // retry delays; when it is null there, SMS is skipped and the delay is 60.
            alarm.ClientAlarmToEmergencyOn = _clock.UtcNow;
            Save(alarm);

            CancelSendingRoutine();

            // Send to api
            SendToEmergencyAlarm(alarm, _cts.Token);
        }

        /// <summary>
        /// Builds the local copy of an alarm the server already knows. The server's Id, unique
        /// identifier, state and VoIP session are kept, the created time is stamped locally, and
        /// the create update is then sent.
        /// </summary>
        public void CreateAlarmFromServer(IncomingAlarm serverAlarm)
        {
            var newAlert = new OutgoingAlarmAlert()
            {
                Id = Alert.GenerateRandomId(),
                OutgoingStatus = null,
                AlarmType = serverAlarm.Type,
                Subject = userSession.Username,
                Timestamp = _clock.UtcNow,
                State = serverAlarm.State
            };

            var createdAlarm = new OutgoingAlarm()
            {
                Id = serverAlarm.Id,
                UniqueAlarmIdentifier = serverAlarm.UniqueAlarmIdentifier,
                Type = serverAlarm.Type,
                State = serverAlarm.State,
                CreateAlertId = newAlert.Id,
                ClientAlarmCreatedOn = _clock.UtcNow,
                VoipSession = serverAlarm.VoipSession
            };

            Save(createdAlarm);
            alerts.AddAlert(newAlert);

            CancelSendingRoutine();

            // Send to api
            SendCreateAlarm(createdAlarm, _cts.Token);
        }

        /// <summary>
        /// Stamps the pre-alarm time, marks the create alert as PreAlarm and runs the countdown on
        /// a background task. When it finishes, the alarm becomes Active and its created time is
        /// stamped; then either the escalation or the create update is sent. Any other result, or a
        /// cancellation, goes to ResolveAlarm, which closes a pre-alarm locally. The follow-up send
        /// loops reuse ct, so a cancel issued before they start also stops them.
        /// </summary>
        private void CreatePreAlarm(OutgoingAlarm alarm, double preAlarmTime, CancellationToken ct)
        {
            alarm.ClientPreAlarmCreatedOn = _clock.UtcNow;
            Save(alarm);

            var createAlert = alerts.Find(alarm.CreateAlertId ?? -1) as OutgoingAlarmAlert;
            alerts.SetAlertStatus(createAlert, OutgoingAlertStatus.PreAlarm);

            Task.Run(async () =>
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    var preAlarmStatus = await _preAlarmGenerator.StartPreAlarm(preAlarmTime, ct);

                    // Any result other than Finished counts as a stopped countdown and resolves
                    // the alarm.
                    if (preAlarmStatus == PreAlarmGenerator.PreAlarm.Finished)
                    {
                        alerts.SetAlertAlarmStatus(createAlert, AlarmState.Active);
                        alarm.State = AlarmState.Active;
                        // This time is the base for the create loop's SMS hold-off and retry
                        // delays.
                        alarm.ClientAlarmCreatedOn = _clock.UtcNow;

                        // EscalateToEmergency while in pre-alarm
                        if (alarm.ToEmergencyAlertId != null)
                        {
                            alarm.ClientAlarmToEmergencyOn = _clock.UtcNow;

                            Save(alarm);
                            SendToEmergencyAlarm(alarm, ct);
                            return;
                        }

                        Save(alarm);
                        SendCreateAlarm(alarm, ct);
                    }
                    else
                        ResolveAlarm();
                }
                catch (OperationCanceledException ex)
                {
                    Logger.E("USERALARM", "PreAlarm Cancelled", ex);
                    ResolveAlarm();
                }
                catch (Exception e)
                {
                    // Other errors are only reported; the stored alarm stays in its current state
                    // and no send is started.
                    Crashes.TrackError(e);
                }

            }, ct);
        }

        /// <summary>
        /// Retries the create update until it succeeds, is cancelled or the server answers 412.
        /// While it retries on Android with SMS fallback on, an SMS may go out. The first one waits
        /// until ClientAlarmCreatedOn plus the hold-off, each later one waits a further interval,
        /// and the count is capped at SmsMaxNrOfMessages. SMS stops once one is delivered
        /// (SendBySMS) and is never used for assistance alarms. Example: hold-off 30, interval 60
        /// and max 2 allow SMS on the first tries after 30 s and after 90 s. The counter is local,
        /// so it restarts whenever the loop is started again.
        /// </summary>
        private void SendCreateAlarm(OutgoingAlarm alarm, CancellationToken ct)
        {
            // Beacon info is read once, before the first try; a later try does not refresh it.
            alarm.BeaconInfo = _drateza.Value.CurrentBeaconInfo;
            var createAlert = alerts.Find(alarm.CreateAlertId ?? -1) as OutgoingAlarmAlert;
            var smsSendTime = alarm.ClientAlarmCreatedOn.AddSeconds(settings.SmsSettings.SmsSendHoldOffTimeSeconds);
            var smsNrOfMessages = 0;

            Task.Run(async () =>
            {
                while (!alarm.CreateSentToServer)
                {
                    try
                    {
                        ct.ThrowIfCancellationRequested();

                        alerts.SetAlertStatus(createAlert, OutgoingAlertStatus.Sending);

                        // Each try first gets a fresh location, waiting at most 10 seconds, and
                        // saves it, so the stored alarm holds the latest position.
                        alarm.Location = await _locationTracker.GetSingleLocation(TimeSpan.FromSeconds(10));
                        Save(alarm);

                        if (Device.RuntimePlatform == Device.Android && settings.SMSFallback && _clock.UtcNow > smsSendTime && smsNrOfMessages < settings.SmsSettings.SmsMaxNrOfMessages && !alarm.SendBySMS && alarm.Type != AlarmType.Assistance)
                        {
                            await SendSMS(alarm, ct);
                            smsSendTime = smsSendTime.AddSeconds(settings.SmsSettings.SmsSendIntervalSeconds);
                            smsNrOfMessages++;
                        }

                        var response = await _api.UpdateAlarm(alarm, ct);

                        // The server's id and VoIP session are copied back, and the buffered copy
                        // is removed by its unique identifier.
                        alarm.Id = response.Id;
                        alarm.VoipSession = response.VoipSession;
                        Save(alarm);
                        messageBuffer.Value.RemoveSentAlarmFromBuffer(alarm.UniqueAlarmIdentifier);
                        alerts.SetAlertStatus(createAlert, OutgoingAlertStatus.Succeeded);

                        break;
                    }
                    catch (ApiException ex)
                    {
                        // 412 means the server will not accept this alarm. RemoveAlarm cancels the
                        // current source; when ct came from it, the next pass ends at
                        // ThrowIfCancellationRequested.
                        if (ex is ApiResponseException && ((ApiResponseException)ex).StatusCode == HttpStatusCode.PreconditionFailed)
                        {
                            Logger.E("USERALARM", "Create failed. response exception", (ApiResponseException)ex);
                            RemoveAlarm();
                        }
                        else
                        {
                            Utility.Utility.ShowApiError(ex);
                            Logger.E("USERALARM", "Create failed to send alarm", ex);
                            // The alarm is buffered before the wait. A cancel during this
                            // Task.Delay throws out of the catch clause, so the sibling catch
                            // clauses do not see it and the task ends.
                            messageBuffer.Value.AddAlarmToMessageBuffer(alarm);
                            await Task.Delay(TimeSpan.FromSeconds(GetDelayTime(alarm.ClientAlarmCreatedOn)), ct);
                        }
                    }
                    catch (OperationCanceledException ex)
                    {
                        Logger.E("USERALARM", "Create cancelled", ex);
                        break;
                    }
                    catch (Exception e)
                    {
                        Logger.E("USERALARM", "Create exception", e);
                        Crashes.TrackError(e);

                        messageBuffer.Value.AddAlarmToMessageBuffer(alarm);
                        await Task.Delay(TimeSpan.FromSeconds(GetDelayTime(alarm.ClientAlarmCreatedOn)), ct);
                    }
                }
            }, ct);
        }

        /// <summary>
        /// Same retry shape as SendCreateAlarm, keyed on ToEmergencySentToServer. The SMS schedule
        /// and delays are based on ClientAlarmToEmergencyOn. When the escalation succeeds, the
        /// create and escalation alerts are both marked Succeeded.
        /// </summary>
        private void SendToEmergencyAlarm(OutgoingAlarm alarm, CancellationToken ct)
        {
            alarm.BeaconInfo = _drateza.Value.CurrentBeaconInfo;
            var toEmergencyAlert = alerts.Find(alarm.ToEmergencyAlertId ?? -1) as OutgoingAlarmAlert;
            // Null when the escalation time was never stamped; the SMS branch below then never
            // runs.
            DateTimeOffset? smsSendTime = alarm.ClientAlarmToEmergencyOn?.AddSeconds(settings.SmsSettings.SmsSendHoldOffTimeSeconds);
            var smsNrOfMessages = 0;

            Task.Run(async () =>
            {
                while (!alarm.ToEmergencySentToServer)
                {
                    try
                    {
                        ct.ThrowIfCancellationRequested();

                        alerts.SetAlertStatus(toEmergencyAlert, OutgoingAlertStatus.Sending);

                        alarm.Location = await _locationTracker.GetSingleLocation(TimeSpan.FromSeconds(10));
                        Save(alarm);

                        if (Device.RuntimePlatform == Device.Android && settings.SMSFallback && smsSendTime != null)
                        {
                            if (_clock.UtcNow > smsSendTime && smsNrOfMessages < settings.SmsSettings.SmsMaxNrOfMessages && !alarm.SendBySMS && alarm.Type != AlarmType.Assistance)
                            {
                                await SendSMS(alarm, ct);
                                smsSendTime = smsSendTime.Value.AddSeconds(settings.SmsSettings.SmsSendIntervalSeconds);
                                smsNrOfMessages++;
                            }
                        }

                        var response = await _api.UpdateAlarm(alarm, ct);

                        alarm.Id = response.Id;
                        alarm.VoipSession = response.VoipSession;
                        // Setting the flag ends the loop and, once saved, stops a restore from
                        // sending the escalation again.
                        alarm.ToEmergencySentToServer = true;
                        Save(alarm);
                        messageBuffer.Value.RemoveSentAlarmFromBuffer(alarm.UniqueAlarmIdentifier);
                        var createAlert = alerts.Find(alarm.CreateAlertId ?? -1) as OutgoingAlarmAlert;
                        alerts.SetAlertStatus(createAlert, OutgoingAlertStatus.Succeeded);
                        alerts.SetAlertStatus(toEmergencyAlert, OutgoingAlertStatus.Succeeded);

                        break;
                    }
                    catch (ApiException ex)
                    {
                        if (ex is ApiResponseException && ((ApiResponseException)ex).StatusCode == HttpStatusCode.PreconditionFailed)
                        {
                            Logger.E("USERALARM", "ToEmergency failed. response exception", (ApiResponseException)ex);
                            RemoveAlarm();
                        }
                        else
                        {
                            Utility.Utility.ShowApiError(ex);
                            Logger.E("USERALARM", "ToEmergency failed to send alarm", ex);
                            messageBuffer.Value.AddAlarmToMessageBuffer(alarm);
                            // GetDelayTime returns 60 when ClientAlarmToEmergencyOn is null.
                            await Task.Delay(TimeSpan.FromSeconds(GetDelayTime(alarm.ClientAlarmToEmergencyOn)), ct);
                        }
                    }
                    catch (OperationCanceledException ex)
                    {
                        Logger.E("USERALARM", "ToEmergency cancelled", ex);
                        break;
                    }
                    catch (Exception e)
                    {
                        Logger.E("USERALARM", "ToEmergency exception", e);
                        Crashes.TrackError(e);

                        messageBuffer.Value.AddAlarmToMessageBuffer(alarm);
                        await Task.Delay(TimeSpan.FromSeconds(GetDelayTime(alarm.ClientAlarmToEmergencyOn)), ct);
                    }
                }
            }, ct);
        }

        /**
         * Send resolve alarm to server
         */
        private void SendResolveAlarm(OutgoingAlarm alarm, CancellationToken ct)
        {
            // Sends the resolve update with the same retry shape, keyed on ResolveSentToServer.
            // SMS timing is based on ClientResolvedOn, and ResolveSendBySMS stops SMS. The
            // response is not read, so id and VoIP session stay as they are. On success all three
            // of the alarm's alerts are marked Succeeded.
            var resolveAlert = alerts.Find(alarm.ResolveAlertId ?? -1) as OutgoingAlarmAlert;
            DateTimeOffset? smsSendTime = alarm.ClientResolvedOn?.AddSeconds(settings.SmsSettings.SmsSendHoldOffTimeSeconds);
            var smsNrOfMessages = 0;

            Task.Run(async () =>
            {
                while (!alarm.ResolveSentToServer)
                {
                    try
                    {
                        ct.ThrowIfCancellationRequested();

                        alerts.SetAlertStatus(resolveAlert, OutgoingAlertStatus.Sending);

                        alarm.Location = await _locationTracker.GetSingleLocation(TimeSpan.FromSeconds(10));
                        Save(alarm);

                        if (Device.RuntimePlatform == Device.Android && settings.SMSFallback && smsSendTime != null)
                        {
                            // SendSMS sets ResolveSendBySMS here because the alarm's state is
                            // Resolved.
                            if (_clock.UtcNow > smsSendTime && smsNrOfMessages < settings.SmsSettings.SmsMaxNrOfMessages && !alarm.ResolveSendBySMS && alarm.Type != AlarmType.Assistance)
                            {
                                await SendSMS(alarm, ct);
                                smsSendTime = smsSendTime.Value.AddSeconds(settings.SmsSettings.SmsSendIntervalSeconds);
                                smsNrOfMessages++;
                            }
                        }

                        await _api.UpdateAlarm(alarm, ct);

                        alarm.ResolveSentToServer = true;
                        Save(alarm);
                        messageBuffer.Value.RemoveSentAlarmFromBuffer(alarm.UniqueAlarmIdentifier);
                        var createAlert = alerts.Find(alarm.CreateAlertId ?? -1) as OutgoingAlarmAlert;
                        alerts.SetAlertStatus(createAlert, OutgoingAlertStatus.Succeeded);
                        var toEmergencyAlert = alerts.Find(alarm.ToEmergencyAlertId ?? -1) as OutgoingAlarmAlert;
                        alerts.SetAlertStatus(toEmergencyAlert, OutgoingAlertStatus.Succeeded);
                        alerts.SetAlertStatus(resolveAlert, OutgoingAlertStatus.Succeeded);

                        break;
                    }
                    catch (ApiException ex)
                    {
                        if (ex is ApiResponseException && ((ApiResponseException)ex).StatusCode == HttpStatusCode.PreconditionFailed)
                        {
                            Logger.E("USERALARM", "Resolve failed. response exception", (ApiResponseException)ex);
                            RemoveAlarm();
                        }
                        else
                        {
                            Utility.Utility.ShowApiError(ex);
                            Logger.E("USERALARM", "Resolve failed to send alarm", ex);
                            messageBuffer.Value.AddAlarmToMessageBuffer(alarm);
                            await Task.Delay(TimeSpan.FromSeconds(GetDelayTime(alarm.ClientResolvedOn)), ct);
                        }
                    }
                    catch (OperationCanceledException ex)
                    {
                        Logger.E("USERALARM", "Resolve cancelled", ex);
                        break;
                    }
                    catch (Exception e)
                    {
                        Logger.E("USERALARM", "Resolve exception", e);
                        Crashes.TrackError(e);

                        messageBuffer.Value.AddAlarmToMessageBuffer(alarm);
                        await Task.Delay(TimeSpan.FromSeconds(GetDelayTime(alarm.ClientResolvedOn)), ct);
                    }
                }

                // This runs only when the send succeeded and this alarm is still the current one.
                // It clears both the stored and the published alarm, so after a resolve nothing is
                // left to restore.
                if (alarm.ResolveSentToServer && !ct.IsCancellationRequested && currentAlarm.Value == alarm)
                    Save(null);
            }, ct);
        }

        /// <summary>
        /// Pre-alarm length passed to StartPreAlarm. ManDown alarms use NoMovementPreAlarm, which
        /// has no zero option. Other types use PreAlarmValue, which can be 0. An unmatched value in
        /// either setting gives 15. Example: an Emergency trigger with PreAlarmValue Zero gives 0;
        /// a ManDown trigger with an unmatched setting gives 15.
        /// </summary>
        private double GetPreAlarmTime(AlarmType alarmType)
        {
            double delayTime;
            if (alarmType == AlarmType.ManDown)
            {
                switch (settings.NoMovementPreAlarm)
                {
                    case ENoMovementPreAlarmTimer.Fifteen:
                        delayTime = 15.0;
                        break;
                    case ENoMovementPreAlarmTimer.Thirty:
                        delayTime = 30.0;
                        break;
                    case ENoMovementPreAlarmTimer.Sixty:
                        delayTime = 60.0;
                        break;
                    default:
                        delayTime = 15.0;
                        break;
                }
            }
            else
            {
                switch (settings.PreAlarmValue)
                {
                    case EPreAlarmValue.Zero:
                        delayTime = 0;
                        break;
                    case EPreAlarmValue.Fifteen:
                        delayTime = 15.0;
                        break;
                    case EPreAlarmValue.Thirty:
                        delayTime = 30.0;
                        break;
                    case EPreAlarmValue.Sixty:
                        delayTime = 60.0;
                        break;
                    default:
                        delayTime = 15.0;
                        break;
                }
            }

            return delayTime;
        }

        /// <summary>
        /// A configured fallback number always wins. Without one, Production and Test each use
        /// their built-in number, and any other environment gets no built-in number.
        /// </summary>
        private string GetPhoneNumber()
            => settings.ServerEnvironment switch
            {
                API.Environment.Production => string.IsNullOrEmpty(settings.SMSFallbackPhoneNumber) ? "003100000000001" : settings.SMSFallbackPhoneNumber,
                API.Environment.Test => string.IsNullOrEmpty(settings.SMSFallbackPhoneNumber) ? "003100000000002" : settings.SMSFallbackPhoneNumber,
                _ => string.IsNullOrEmpty(settings.SMSFallbackPhoneNumber) ? "" : settings.SMSFallbackPhoneNumber
            };

        /// <summary>
        /// Builds the message once and tries to send it twice, whatever the first try's result. The
        /// second try is held back until 10 seconds after the first began. Example: if the first
        /// returns after 3 seconds, the code waits about 7 more. A delivered try sets
        /// ResolveSendBySMS for a resolved alarm and SendBySMS otherwise. Timeouts are swallowed;
        /// other exceptions reach the calling loop's catch clauses. The final Save persists the
        /// flags.
        /// </summary>
        private async Task SendSMS(OutgoingAlarm alarm, CancellationToken cancellationToken)
        {
            var smsTextMessage = _localSMSSender.Value.Message(settings.UserId.ToString(), _pushToken.GetToken(), alarm);
            var smsReceipient = GetPhoneNumber();
            var initSmsTimestamp = _clock.UtcNow;

            try
            {
                var sendSMSResult = await _localSMSSender.Value.SendSmsAsync(smsReceipient, smsTextMessage, TimeSpan.FromSeconds(10), cancellationToken);

                if (sendSMSResult.IsMessageDelivered)
                {
                    if (alarm.State == AlarmState.Resolved)
                    {
                        Logger.D("USERALARM", "Resolve sent by sms");
                        alarm.ResolveSendBySMS = true;
                    }
                    else
                    {
                        Logger.D("USERALARM", "Alarm sent by sms");
                        alarm.SendBySMS = true;
                    }
                }
            }
            catch (TimeoutException)
            {
                // Try again
            }

            // When the first try took 10 seconds or more, timeLeft is zero or negative and the
            // second try starts at once.
            var timeLeft = initSmsTimestamp.AddSeconds(10) - _clock.UtcNow;

            if (timeLeft > TimeSpan.FromSeconds(0))
            {
                await Task.Delay(timeLeft);
            }

            try
            {
                var sendSMSResult = await _localSMSSender.Value.SendSmsAsync(smsReceipient, smsTextMessage, TimeSpan.FromSeconds(10), cancellationToken);

                if (sendSMSResult.IsMessageDelivered)
                {
                    if (alarm.State == AlarmState.Resolved)
                    {
                        Logger.D("USERALARM", "Resolve sent by sms");
                        alarm.ResolveSendBySMS = true;
                    }
                    else
                    {
                        Logger.D("USERALARM", "Alarm sent by sms");
                        alarm.SendBySMS = true;
                    }
                }
            }
            catch (TimeoutException)
            {
                // sent second anyway
            }

            Save(alarm);
        }

        /// <summary>
        /// Retry delay stepped by how long ago the alarm was stamped. Example: 20 minutes ago is
        /// past 15 but not past 30, so 15 is returned. Exactly 10 minutes does not pass the strict
        /// check and still returns 5.
        /// </summary>
        private int GetDelayTime(DateTimeOffset? time)
        {
            if (time == null)
                return 60;

            if (_clock.UtcNow > time?.AddMinutes(60))
                return 60;
            if (_clock.UtcNow > time?.AddMinutes(45))
                return 45;
            if (_clock.UtcNow > time?.AddMinutes(30))
                return 30;
            if (_clock.UtcNow > time?.AddMinutes(15))
                return 15;
            if (_clock.UtcNow > time?.AddMinutes(10))
                return 10;

            return 5;
        }

        /// <summary>
        /// FromAsync is cold: nothing is sent until subscription, and each subscription sends the
        /// answer again.
        /// </summary>
        public IObservable<Unit> AcceptAlarm(long alarmId) => SendAlarmResponse(alarmId, IncomingAlarm.AlarmResponse.Accepted);

        public IObservable<Unit> RejectAlarm(long alarmId) => SendAlarmResponse(alarmId, IncomingAlarm.AlarmResponse.Rejected);

        /// <summary>
        /// Sends this user's answer to someone else's alarm. Without a connection the answer is buffered and already
        /// shown on the local alarm; an alarm the server no longer has (412) gives AlreadyClosedAlarmException.
        /// </summary>
        private IObservable<Unit> SendAlarmResponse(long alarmId, IncomingAlarm.AlarmResponse response) => Observable.FromAsync(async () =>
        {
            var alarms = DI.Get<IncomingAlarms>();
            var alarmResponse = new ResponderAlarmResponse { Id = (int)alarmId, Response = response, ClientResponseRegisteredOn = _clock.UtcNow };
            try
            {
                // Local alerts are cancelled first, so the alarm sound stops even if the request fails.
                alerts.Cancel();
                alarms.ExtraUpdateForFullAlarm(await _api.UpdateAlarmResponse(alarmResponse));
            }
            catch (ApiResponseException e) when (e.StatusCode == HttpStatusCode.PreconditionFailed)
            {
                throw new AlreadyClosedAlarmException(e);
            }
            catch (ApiNetworkException)
            {
                // No connection: the answer is buffered and written to the local incoming alarm,
                // and the observable completes without error. Errors other than 412 and network
                // errors reach the subscriber as OnError.
                messageBuffer.Value.AddAlarmResponseToMessageBuffer(alarmResponse);
                var alarm = alarms.Find(alarmId);
                if (alarm != null)
                {
                    alarm.Response = response;
                    alarm.ClientResponseRegisteredOn = alarmResponse.ClientResponseRegisteredOn;
                }
            }
        });

        /// <summary>
        /// Publishes first, then persists. Subscribers run on the caller's thread, which for the
        /// send loops is a background thread. CurrentAlarmId is -1 when there is no alarm or the
        /// server has not yet given it an id.
        /// </summary>
        public void Save(OutgoingAlarm alarm)
        {
            currentAlarm.OnNext(alarm);

            if (alarm != null)
            {
                settings.CurrentAlarm = JsonConvert.SerializeObject(alarm);
                settings.CurrentAlarmId = alarm?.Id != null ? (int)alarm.Id : -1;
            }
            else
            {
                settings.CurrentAlarm = null;
                settings.CurrentAlarmId = -1;
            }
        }

        /// <summary>
        /// Returns the current alarm even when it is resolved, unlike GetActiveAlarm.
        /// </summary>
        public OutgoingAlarm GetUserAlarm
        {
            get
            {
                if (currentAlarm.Value != null)
                {
                    return currentAlarm.Value;
                }

                return null;
            }
        }

        /// <summary>
        /// Only an unresolved alarm counts as active; a resolved alarm that is still stored gives
        /// null.
        /// </summary>
        public OutgoingAlarm GetActiveAlarm
        {
            get
            {
                if (currentAlarm.Value != null && currentAlarm.Value.State != AlarmState.Resolved)
                {
                    return currentAlarm.Value;
                }

                return null;
            }
        }

        public bool IsInAlarm => GetActiveAlarm != null;

        public AlarmType? GetCurrentAlarmType => GetActiveAlarm?.Type;

        public AlarmState? GetCurrentAlarmState => GetActiveAlarm?.State;


        /// <summary>
        /// For each published alarm, follows its State and emits the alarm while it is unresolved
        /// and null once it becomes Resolved. Switch drops the previous alarm's stream when a new
        /// one is published. DistinctUntilChanged stops the same alarm from being sent again on
        /// every state change between unresolved states.
        /// </summary>
        public IObservable<OutgoingAlarm> ActiveAlarm
            => currentAlarm
            .Select(alarm => 
                alarm?.WhenAny(a => a.State, c =>
                {
                    if (c.Value == AlarmState.Resolved)
                        return null;

                    return c.Sender;
                
                }) ?? Observable.Return<OutgoingAlarm>(null)).Switch().DistinctUntilChanged();

        /// <summary>
        /// Emits the id as it changes. A new alarm gives null until a create or escalation
        /// succeeds, then the server's id.
        /// </summary>
        public IObservable<long?> ActiveAlarmId
            => ActiveAlarm
                .Select(alarm => alarm?.WhenAnyValue(a => a.Id) ?? Observable.Return((long?)null))
                .Switch()
                .DistinctUntilChanged();

        /// <summary>
        /// An empty string stands for no active alarm, not null.
        /// </summary>
        public IObservable<string> ActiveVoipSession
            => ActiveAlarm
                .Select(alarm => alarm?.WhenAnyValue(a => a.VoipSession) ?? Observable.Return(""))
                .Switch()
                .DistinctUntilChanged();

        /// <summary>
        /// Type changes too, for example Assistance to Emergency on escalation, and each change is
        /// emitted.
        /// </summary>
        public IObservable<AlarmType?> CurrentAlarmType()
            => ActiveAlarm
                .Select(alarm => alarm?.WhenAnyValue(a => a.Type)?.Select(a => (AlarmType?)a) ?? Observable.Return((AlarmType?)null))
                .Switch()
                .DistinctUntilChanged();


        public IObservable<AlarmState?> CurrentAlarmState()
            => ActiveAlarm
                .Select(alarm => alarm?.WhenAnyValue(a => a.State)?.Select(a => (AlarmState?)a) ?? Observable.Return((AlarmState?)null))
                .Switch()
                .DistinctUntilChanged();


        /// <summary>
        /// Emits only changes: true when an unresolved alarm appears, false when it resolves or is
        /// removed.
        /// </summary>
        public IObservable<bool> IsInAnyAlarm()
            => ActiveAlarm
                .Select(alarm => alarm != null)
                .DistinctUntilChanged();

        /// <summary>
        /// Cancel must come before Dispose so tokens already handed out are set to cancelled; the
        /// new source serves only routines started after this call.
        /// </summary>
        private void CancelSendingRoutine()
        {
            _cts.Cancel();
            _cts.Dispose();
            _cts = new CancellationTokenSource();
        }

        /// <summary>
        /// Dispose does not cancel first, so loops holding the old token are not stopped by this
        /// call.
        /// </summary>
        public void Dispose()
        {
            _cts?.Dispose();
            _cts = null;
        }
    }
}
