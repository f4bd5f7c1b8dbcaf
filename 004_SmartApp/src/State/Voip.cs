/*
 * Manages VoIP calls run through an Agora engine obtained from ILocalVoip, starting them from
 * incoming voip messages on non-iOS platforms or from alarms, and stopping them when conditions
 * change. Agora events drive the internal subjects: status changes set the Idle/Active state and
 * the connection state, while join and offline events keep a caller count. Reactive pipelines
 * built in the constructor combine these subjects with alarm and sign-in state. They show a
 * reconnecting dialog, end calls after 30 minutes in alarm or on sign-out, and on physical iOS
 * devices start, resume or stop the call around regular phone calls. The session subject holds the
 * current call and is null between calls.
 */
using Acr.UserDialogs;
using Autofac;
using Microsoft.AppCenter.Analytics;
using Newtonsoft.Json.Linq;
using SmartApp.Common;
using static SmartApp.Common.Messages;
using SmartApp.Model.Enum;
using IncomingAlarm = SmartApp.Model.IncomingAlarm;
using VoipMessage = SmartApp.Model.JSON.VoipMessage;
using SmartApp.Resources;
using SmartApp.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using TrackingTest.Shared;
using Xamarin.Essentials;
using Xamarin.Forms;
using static SmartApp.State.Voip;

namespace SmartApp.State
{
    /// <summary>
    /// Carries the platform's current phone call and the list of known calls; the list starts
    /// empty, so the initial callInfo value gives phone-call counts of zero.
    /// </summary>
    public class CallInfoEventArgs : EventArgs
    {
        public CallInfo call;
        public List<CallInfo> calls = new List<CallInfo>();

    }

    public class Voip : IMessageListener
    {
        /// <summary>
        /// Raw participant count: incremented on UserJoined, decremented on UserOffline, reset to
        /// zero on Disconnected or Failed, and pushed to nrOfCallers after each change.
        /// </summary>
        private int NumberOfCallers = 0;
        private readonly API _api;
        private readonly ILocalVoip _localVoip;
        private readonly UserAlarm _userAlarm;
        private readonly Clock _clock;
        private readonly Messages _messages;
        private readonly ILocalAgoraRtcEngine Agora;

        public enum VoipConnectionState
        {
            Disconnected = 1,
            Connecting = 2,
            Connected = 3,
            Reconnecting = 4,
            Failed = 5
        }
        public enum VoipState
        {
            Idle,
            Active
        }

        public enum VoipAction
        {
            StartVoip,
            StopVoip,
            ResumeVoip,
            None
        }

        /// <summary>
        /// Describes the joined session: the Agora session id, whether this device raised the
        /// alarm, and when the connection was last (re)initiated.
        /// </summary>
        private class VoipSession
        {

            public int userId;
            public string userName;
            public string session;
            public bool IsAlarmActor = false;
            /// <summary>
            /// Starts at creation time and is overwritten with the clock's UTC time whenever
            /// another user joins while active.
            /// </summary>
            public DateTimeOffset ConnectionInitiatedTime = DateTimeOffset.Now;
        }

        /// <summary>
        /// Set true once 30 minutes of continuous alarm have passed, which blocks automatic iOS
        /// starts; reset to false when the alarm ends.
        /// </summary>
        readonly BehaviorSubject<bool> voipCallTimeoutExpired = new BehaviorSubject<bool>(false);
        readonly BehaviorSubject<CallInfoEventArgs> callInfo = new BehaviorSubject<CallInfoEventArgs>( new CallInfoEventArgs());
        readonly BehaviorSubject<VoipState> state = new BehaviorSubject<VoipState>(VoipState.Idle);
        readonly BehaviorSubject<VoipConnectionState> connectionState = new BehaviorSubject<VoipConnectionState>(VoipConnectionState.Disconnected);
        /// <summary>
        /// Null means no call; StartVoipCall publishes a new session and StopVoipCall clears it
        /// after a successful stop.
        /// </summary>
        readonly BehaviorSubject<VoipSession> session = new BehaviorSubject<VoipSession>(null);
        readonly BehaviorSubject<int> nrOfCallers = new BehaviorSubject<int>(0);
        /// <summary>
        /// Cancels the reconnecting alert; it is replaced with a fresh source each time the dialog
        /// condition turns false, because a cancelled source cannot be reused.
        /// </summary>
        private CancellationTokenSource _cts = new CancellationTokenSource();

        /// <summary>
        /// Falls back to DateTimeOffset.MinValue when no session exists.
        /// </summary>
        public DateTimeOffset ConnectionInitiatedTime => session.Value?.ConnectionInitiatedTime ?? DateTimeOffset.MinValue;
        /// <summary>
        /// Counts calls that have not connected and are not outgoing, i.e. ringing incoming calls;
        /// repeated equal counts are suppressed.
        /// </summary>
        public IObservable<int> IncommingPhoneCallsCount => callInfo.Select(callInfoList => callInfoList.calls.Where(callInfo => !callInfo.HasConnected && !callInfo.OutGoing).Count()).DistinctUntilChanged();
        /// <summary>
        /// Counts connected calls that are not VoIP calls, i.e. regular phone calls in progress.
        /// </summary>
        public IObservable<int> ActivePhoneCallsCount => callInfo.Select(callInfoList => callInfoList.calls.Where(callInfo => callInfo.HasConnected && !callInfo.isVoipCall).Count()).DistinctUntilChanged();


        public IObservable<VoipState> State => state.AsObservable();
        public bool IsVoipActive => state.Value != VoipState.Idle;

        public Voip(ILocalVoip localVoip, API api, UserSession userSession, UserAlarm userAlarm,  Clock clock, Messages messages)
        {
            this._localVoip = localVoip;
            this._api = api;
            this._userAlarm = userAlarm;
            this._clock = clock;
            _messages = messages;
            // Registers this instance so OnMessage receives pushed messages.
            _messages.AddSubscriber(this);

          
            // Agora handlers are attached here, before any session starts, so no status or join
            // event from the engine is missed.
            Agora = localVoip.CreateInstance;

            Agora.UserJoined += Agora_UserJoined;
            Agora.UserOffline += Agora_UserOffline;
            Agora.StatusChanged += Agora_StatusChanged;



            this._localVoip.CallInfoChanged += (sender, callInfoEventArgs) =>
            {
                callInfo.OnNext(callInfoEventArgs);
            };

            _cts = new CancellationTokenSource();

            // The alert appears only while reconnecting with at least one other participant; for
            // example Reconnecting with two callers shows it, and a later Connected turns the
            // value false, cancelling the token to dismiss the alert.
            connectionState
                .CombineLatest(nrOfCallers, (connectionState, nrOfActiveUsers) => connectionState == VoipConnectionState.Reconnecting && nrOfActiveUsers >= 1)
                .DistinctUntilChanged()
                .Subscribe(showDialog =>
                {
                    if (showDialog)
                    {
                        UserDialogs.Instance.AlertAsync(Strings.voip_reconnecting_message, Strings.voip_reconnecting_title, Strings.oke_button, cancelToken: _cts.Token);
                    }
                    else
                    {
                        _cts.Cancel();
                        _cts.Dispose();
                        _cts = new CancellationTokenSource();
                    }
                });

            // Switch disposes the previous inner sequence on each alarm change, so leaving the
            // alarm before 30 minutes cancels the timer and Never keeps the stream silent until
            // the next alarm.
            userAlarm.IsInAnyAlarm().DistinctUntilChanged().Select(isInAlarm =>
            {
                if (isInAlarm)
                {
                    return Observable.Timer(TimeSpan.FromMinutes(30));
                }

                voipCallTimeoutExpired.OnNext(false);
                return Observable.Never<long>();
            })
            .Switch()
            .Subscribe(l =>
            {
                // After 30 minutes in alarm the call is ended and the expired flag stops the iOS
                // pipeline from restarting it.
                voipCallTimeoutExpired.OnNext(true);
                StopVoipCall();
            });

             // Ends the call when the user signs out, or when this device raised the alarm and is
             // no longer in any alarm. Skip(1) ignores the first combined value so the startup
             // state cannot stop a call.
             userSession.IsSignedInEvents()
                .CombineLatest(userAlarm.IsInAnyAlarm(), (signedIn, inAlarm) => !signedIn || ((session.Value?.IsAlarmActor ?? false) && !inAlarm ))
                .DistinctUntilChanged()
                .Skip(1)
                .Subscribe(shouldEndCall =>
                {
                    if (shouldEndCall)
                    {
                        StopVoipCall();
                    }
                });

            // Automatic call management runs only on physical iOS devices.
            if(DeviceInfo.Platform == DevicePlatform.iOS && DeviceInfo.DeviceType != DeviceType.Virtual)
            {
                userAlarm.ActiveVoipSession
                    .CombineLatest(voipCallTimeoutExpired, state, ActivePhoneCallsCount, IncommingPhoneCallsCount, callInfo, nrOfCallers, (activeVoipSession, voipCallTimeoutExpired, state, activePhoneCallsCount, incommingPhoneCallsCount, info, nrOfCallers) =>
                    {
                        //Do not join or stop calls if there is an active phone call
                        var action = VoipAction.None;
                        // Starts only when an alarm session exists, the 30-minute limit has not
                        // expired, no call is active and no regular phone call is connected or
                        // ringing.
                        if (!string.IsNullOrEmpty(activeVoipSession) && !voipCallTimeoutExpired && state != VoipState.Active && activePhoneCallsCount == 0 && (incommingPhoneCallsCount == 0))
                        {
                            action = VoipAction.StartVoip;
                        }
                        else if (state == VoipState.Active
                            && activePhoneCallsCount == 0 && info.call.HasEnded
                            && info.calls.Any(a => a.OnHold))
                        {
                            action = VoipAction.ResumeVoip;
                        }
                        else if(incommingPhoneCallsCount > 0 && nrOfCallers == 0)
                        {
                            action = VoipAction.StopVoip;
                        }
                        return action;
                    })
                    .DistinctUntilChanged()
                    .DelayWhen(TimeSpan.FromSeconds(10), action => action == VoipAction.StartVoip)
                    .Subscribe(async voipAction =>
                    {
                        switch (voipAction)
                        {
                            case VoipAction.StartVoip:
                                if (userAlarm.GetUserAlarm != null)
                                {
                                    // Joins as alarm actor, which skips the server VoipStart
                                    // request.
                                    await StartVoipCall(userSession.UserId, userAlarm.GetActiveAlarm.VoipSession, true);
                                }
                                break;
                            case VoipAction.ResumeVoip:
                                SetHoldVoipCall(false);
                                break;
                            case VoipAction.StopVoip:
                                StopVoipCall();
                                break;
                            case VoipAction.None:
                                break;
                        }

                    });
            }

            state
                .Skip(1)
                .Subscribe(state =>
                {
                    // Skip(1) leaves out the initial Idle value, so only changes are logged.
                    Logger.D("VOIP_General", $"VoIP state: {state}");
                });

        }

        public async Task OnMessage(string type, JObject json, Messages.NotificationPresentationOptions notificationPresentationOptions)
        {
            if (type == "voip" && DeviceInfo.Platform != DevicePlatform.iOS) //iOS will handle it in the push notification
            {
                VoipMessage voipMessage = json.ToObject<VoipMessage>();

                await StartVoipCall(voipMessage.User, voipMessage.Session, true);
            }
        }

        /// <summary>
        /// Joining another user's alarm is not as alarm actor, so the server is asked to start VoIP
        /// first.
        /// </summary>
        public async Task StartVoipCall(IncomingAlarm alarm)
        {
            await StartVoipCall(alarm.Actor.Id, alarm.VoipSession, false);
        }

        async Task StartVoipCall(int userId, string voipSession, bool isAlarmActor)
        {
            // A start while a call is active is ignored rather than opening a second session.
            if (state.Value == VoipState.Active)
            {
                return;
            }

            try
            {
                if (!isAlarmActor)
                {
                    // If this request throws, the session is not published and Agora is not
                    // started.
                    await _api.VoipStart(userId, voipSession);
                }
                session.OnNext(new VoipSession
                {
                    session = voipSession,
                    IsAlarmActor = isAlarmActor
                });



                // Agora is started on the main thread, after the session has been published.
                Device.BeginInvokeOnMainThread(() =>
                 {
                     Logger.D("AGORA", $"Start session");
                     _localVoip.StartAgoraSession(voipSession, isAlarmActor);                 
                 });
            }
            catch (ApiNetworkException)
            {
                // The loading spinner is hidden before the no-internet alert is shown.
                Utility.UserDialogsEx.LoadingEx.HideLoadingSpinner(UserDialogs.Instance);
                await UserDialogs.Instance.AlertAsync(Strings.action_failed_no_internet_message, Strings.action_failed_no_internet_title, Strings.oke_button);
            }
            catch (ApiException e)
            {
                Utility.Utility.ShowApiError(e);
            }
        }
        public void SetHoldVoipCall(bool hold)
        {
            // Without a session there is nothing to hold or resume.
            if (this.session.Value == null)
                return;


            Logger.D("AGORA", $"Set hold session {hold}");
            _localVoip.SetHoldAgoraSession(session.Value.session, hold);

        }
        public void StopVoipCall()
        {
            if (this.session.Value == null)
                return;

            // Stopping runs on a background task; the session is cleared only after
            // StopAgoraSession returns, and on failure the error is reported to App Center Crashes
            // while the session stays set.
            Task.Run(() =>
            {
                try
                {
                    Logger.D("AGORA", $"Stop session");
					_localVoip.StopAgoraSession(session.Value.session);
                    session.OnNext(null);
                }
                catch (Exception ex)
                {
                    Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                }
            });
        }

        private void Agora_UserJoined(object sender, EventArgs e)
        {
            NumberOfCallers++;
            nrOfCallers.OnNext(NumberOfCallers);
            Logger.D("VOIP_General", $"User joined. nr of callers: {NumberOfCallers}");

            // Each join while active restamps the session, so ConnectionInitiatedTime reflects the
            // latest participant.
            if(session.Value != null && state.Value != VoipState.Idle)
            {
                session.Value.ConnectionInitiatedTime = _clock.UtcNow;
            }
        }

        private void Agora_UserOffline(object sender, EventArgs e)
        {
            NumberOfCallers--;
            nrOfCallers.OnNext(NumberOfCallers);
            Logger.D("VOIP_General", $"User left. nr of callers: {NumberOfCallers}");

            // Only the alarm actor ends the call when nobody is left; other participants stay in
            // the session.
            if (NumberOfCallers <= 0 && session.Value != null && session.Value.IsAlarmActor)
            {
                //end the call since the other users left and we were the alarm actor
                StopVoipCall();
            }
        }

        void Agora_StatusChanged(object sender, VoipConnectionState state)
        {
            // Connecting, Connected and Reconnecting count as Active; Disconnected and Failed
            // reset the caller count and return to Idle.
            switch (state)
            {
                case VoipConnectionState.Connecting:
                case VoipConnectionState.Connected:
                case VoipConnectionState.Reconnecting:
                    this.state.OnNext(VoipState.Active);
                    break;
                case VoipConnectionState.Disconnected:
                case VoipConnectionState.Failed:
                    NumberOfCallers = 0;
                    nrOfCallers.OnNext(NumberOfCallers);
                    this.state.OnNext(VoipState.Idle);
                    break;
            }
            // The connection state is published for every status, including values the switch does
            // not handle, which feeds the reconnecting-dialog pipeline.
            this.connectionState.OnNext(state);
            Logger.D("VOIP_General", $"Connection state: {state}");

        }
    }
}
