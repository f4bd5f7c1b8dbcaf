using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Autofac;
using DynamicData;
using ReactiveUI;
using ReactiveUI.XamForms;
using SmartApp.Common;
using SmartApp.Model;
using SmartApp.Model.Alarm;
using SmartApp.Model.Enum;
using SmartApp.Model.JSON;
using SmartApp.Model.Users;
using SmartApp.Resources;
using SmartApp.State;
using SmartApp.State.Voip;
using SmartApp.Utility;
using SmartApp.Utility.Extensions;
using SmartApp.Utility.UserDialogsEx;
using SmartApp.Views._Drawer;
using SmartApp.Views.Helps;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IncomingAlarm = SmartApp.Model.IncomingAlarm;
using User = SmartApp.Model.User;

namespace SmartApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlarmPage : ContentPage, IHeaderInfoSource, IActivatableSource
    {
        public AlarmPage()
        {
            InitializeComponent();
            CreateNetworkPageRefreshCommand<IncomingAlarm>(() => Drawer.ToHomePage(fabButtonAction: FabButtonAction.DisabledResolveAsResponder));
        }

        public IPageHeaderInfo HeaderInfo
        {
            get
            {
                if (_headerInfo == null)
                {
                    _headerInfo = new AlarmPageHeaderInfo(this, DI.Get<Clock>());
                }

                return _headerInfo;
            }
        }

        public IObservable<Unit> WhenActivated(Action<IDisposable> disposables)
        {
            var alarm = DI.Get<IUserAlarm>().Alarm;
            Alarm = alarm;
            BindingContext = alarm;

            var Accept = ReactiveCommand.CreateFromTask(async () =>
            {
                await AcceptAlarmAsResponder();
            });

            var Reject = ReactiveCommand.CreateFromTask(async () =>
            {
                await RejectAlarmAsResponder();
            });


            var escalate = ReactiveCommand.CreateFromTask(async () =>
            {
                await EscalateAlarmAsResponder(alarm);
            });

            // Each EscalateEvent becomes an observable that is empty unless the event's AlarmId
            // matches this page's alarm, so escalations for other alarms never run the command.
            // Switch keeps only the latest event.
            disposables(MessageBus.Current.Listen<EscalateEvent>().Select(x => x.ObservableOrDefault(x.Value.AlarmId == alarm.Id, Unit.Default)).Switch().InvokeCommand(escalate));

            void CancelCallPulse()
            {
                _alarmAudioPlayerCts?.Cancel();
                // Clearing the binding context detaches the page from the alarm before the
                // detailed map view is disabled.
                BindingContext = null;
                Map.DetailedViewDisabled();
            }

            void StopVoipSessionWhenAlarmGoesOffAlarmList(SmartApp.Model.Alarm.AlarmState state)
            {
                if (state == SmartApp.Model.Alarm.AlarmState.Resolved)
                {
                    _alarmAudioPlayerCts?.Cancel();
                    // The VoIP call stops only when the user is not in an alarm of their own, so a
                    // call tied to that alarm survives this alarm's resolution.
                    if (!UserAlarm.IsInAlarm)
                        Voip.StopVoipCall();
                }
            }

            void SetMapBeacon(BeaconInfo? beaconInfo)
            {
                //iOS 12 support: beacons on the map are only used from iOS 13
                bool enableBeacons = true;
                // On iOS before version 13, the map beacon fields are left untouched and are not
                // cleared.
                if (Device.RuntimePlatform == Device.iOS && DeviceInfo.Version.Major < 13)
                    enableBeacons = false; //disable beacons

                if (enableBeacons)
                {
                    if (beaconInfo != null)
                    {
                        Map.Map.DratezaMapId = beaconInfo?.MapId;
                        Map.Map.DratezaFloor = beaconInfo?.Floor ?? 0;
                        Map.Map.DratezaHighlightedEntityId = beaconInfo?.EntityId;
                    }
                    else
                    {
                        Map.Map.DratezaMapId = null;
                        Map.Map.DratezaFloor = 0;
                        Map.Map.DratezaHighlightedEntityId = null;
                    }
                }
            }

            async Task<Unit> EscalateAlarmAsResponder(IncomingAlarm alarmToEscalate)
            {
                try
                {
                    // The ! operators assume the responder has already answered. Escalation
                    // reached without a Response or a ClientResponseRegisteredOn throws
                    // InvalidOperationException, and the ApiException handlers below do not catch
                    // it.
                    var resolveAlarmResponse = new ResponderAlarmResponse
                                               {
                                                   Id = (int) alarmToEscalate.Id,
                                                   Response = alarm.Response!.Value,
                                                   ClientResponseRegisteredOn = alarm.ClientResponseRegisteredOn!.Value,
                                                   ClientAlarmEscalatedOn = Clock.UtcNow
                                               };

                    var responseValue = await API.UpdateAlarmResponse(resolveAlarmResponse);
                    // The state is set to Escalated only after the server accepts the update. A
                    // network failure leaves the state unchanged, so the two-second timer below
                    // will try again.
                    alarmToEscalate.State = SmartApp.Model.Alarm.AlarmState.Escalated;
                    Alarms.ExtraUpdateForFullAlarm(responseValue);
                }
                catch (ApiNetworkException)
                {
                    await UserDialogs.Instance.AlertAsync(Strings.action_failed_no_internet_message, Strings.action_failed_no_internet_title, Strings.oke_button);
                }
                catch (ApiException e)
                {
                    e.ShowApiError();
                }

                return Unit.Default;
            }

            async Task AcceptAlarmAsResponder()
            {
                var resolveAlarmResponse = new ResponderAlarmResponse
                {
                    Id = (int) Alarm.Id,
                    Response = IncomingAlarm.AlarmResponse.Accepted,
                    ClientResponseRegisteredOn = Clock.UtcNow
                };

                try
                {
                    // Local alerts are cancelled before the network call, so the alarm sound stops
                    // even if the request then fails.
                    Alerts.Cancel();
                    var responseValue = await API.UpdateAlarmResponse(resolveAlarmResponse);
                    Alarms.ExtraUpdateForFullAlarm(responseValue);
                }
                catch (ApiException)
                {
                    // If the server call fails, the response is queued in the message buffer, and
                    // the local alarm is rewritten so that this user's responder entry already
                    // shows the Accepted state. That way the UI reflects the choice while offline.
                    // The entry is removed and re-added so that the full-alarm update sees a
                    // changed responder.
                    MessageBuffer.Value.AddAlarmResponseToMessageBuffer(resolveAlarmResponse);

                    var json = Alarm.ToJson(Alarm);
                    // FirstOrDefault returns null when the current user is not in the responder
                    // list, and the assignment two lines below then throws inside this catch
                    // block.
                    var responder = json.Responders.Where(r => r.Id == UserSession.UserId).FirstOrDefault();
                    json.Responders.Remove(responder);
                    responder.Response = IncomingAlarm.AlarmResponse.Accepted;
                    responder.ClientResponseRegisteredOn = resolveAlarmResponse.ClientResponseRegisteredOn;
                    json.Responders.Add(responder);
                    Alarms.ExtraUpdateForFullAlarm(json);
                }
            }

            async Task RejectAlarmAsResponder()
            {
                var resolveAlarmResponse = new ResponderAlarmResponse
                {
                    Id = (int) Alarm.Id,
                    Response = IncomingAlarm.AlarmResponse.Rejected,
                    ClientResponseRegisteredOn = Clock.UtcNow
                };
                try
                {
                    Alerts.Cancel();
                    var responseValue = await API.UpdateAlarmResponse(resolveAlarmResponse);
                    Alarms.ExtraUpdateForFullAlarm(responseValue);
                }
                catch (ApiException)
                {
                    // This mirrors the offline path in AcceptAlarmAsResponder, but with the
                    // Rejected response. Any change to one should be kept in step with the other.
                    MessageBuffer.Value.AddAlarmResponseToMessageBuffer(resolveAlarmResponse);

                    var json = Alarm.ToJson(Alarm);
                    var responder = json.Responders.Where(r => r.Id == UserSession.UserId).FirstOrDefault();
                    json.Responders.Remove(responder);
                    responder.Response = IncomingAlarm.AlarmResponse.Rejected;
                    responder.ClientResponseRegisteredOn = resolveAlarmResponse.ClientResponseRegisteredOn;
                    json.Responders.Add(responder);
                    Alarms.ExtraUpdateForFullAlarm(json);
                }
            }

            // Take(1) means each button fires its command only once per activation, so repeated
            // taps cannot send several responses.
            disposables(Observable.FromEventPattern<EventArgs>(RejectButton, nameof(RejectButton.Clicked)).Take(1).Select(_ => Unit.Default).InvokeCommand(Reject));
            disposables(Observable.FromEventPattern<EventArgs>(AcceptButton, nameof(AcceptButton.Clicked)).Take(1).Select(_ => Unit.Default).InvokeCommand(Accept));
            disposables(alarm.WhenAnyValue(x => x.State).Subscribe(StopVoipSessionWhenAlarmGoesOffAlarmList));
            // Details are hidden when there are no pending responses or no responders outside. The
            // StartWith(null) followed by the null filter means nothing is emitted until a real
            // list of outside responders has arrived.
            disposables(alarm.ObservePendingResponsesOfRespondersInAlarm().WithLatestFrom(UserSession.AutoRefreshNetworkPage.RespondersOutside.StartWith(null as ICollection<FenveraUser>).Where(x => x != null), (hasPendingResponses, respondersOutside) => new {hasPendingResponses, respondersOutside}).Subscribe(x =>
            {
                HideDetails.OnNext(!x.hasPendingResponses || x.respondersOutside.Count == 0);
            }));
            disposables(alarm.WhenAnyValue(x => x.ClientResponseRegisteredOn).Select(x => x.HasValue).Subscribe(HideDetails));

            // The map detail view is switched only when "resolved without a response of our own"
            // flips, not on every state change. An alarm resolved before this user answered
            // disables the details and cancels alerts.
            disposables(alarm.WhenAnyValue(x => x.State)
                 .WithLatestFrom(alarm.WhenAnyValue(x => x.Response), (state, response) => new {state, response})
                 .DistinctUntilChanged(x => x.state == SmartApp.Model.Alarm.AlarmState.Resolved && x.response == null)
                 .Subscribe(value =>
                 {
                     if (value.state == SmartApp.Model.Alarm.AlarmState.Resolved && value.response == null)
                     {
                         Map.DetailedViewDisabled();
                         Alerts.Cancel();
                     }
                     else
                         Map.DetailedViewEnabled();
                 }));

            // Protection mode is on only for Alarmed or Held states, and never on iOS.
            // StartWith(false) combined with DistinctUntilChanged makes sure the mode is set to
            // off once at activation.
            disposables(alarm.WhenAnyValue(x => x.State)
                 .Select(x =>
                 {
                     switch (x)
                     {
                         case SmartApp.Model.Alarm.AlarmState.Alarmed:
                         case SmartApp.Model.Alarm.AlarmState.Held:
                             return !"iOS".Equals(Device.RuntimePlatform);
                         default:
                             return false;
                     }
                 })
                 .StartWith(false).DistinctUntilChanged().Subscribe(x =>
                 {
                     Alerts.SetAlarmProtectionMode(x);
                     if (x)
                         DependencyService.Get<ILogger>().Trace("Ignore gpstracking");
                     else
                         Map.DetailedViewEnabled();
                 }));
            // Once the alarm resolves and this user had given a response, the user is settled on
            // the auto-refresh network page.
            disposables(alarm.WhenAnyValue(x => x.State)
                 .WithLatestFrom(alarm.Responders.QueryWhenChanged(), (state, responders) => new {state = state, responders = responders})
                 .Where(x => x.state == SmartApp.Model.Alarm.AlarmState.Resolved)
                 .Subscribe(x =>
                 {
                     var response = x.responders.Items.FirstOrDefault(r => r.Key == UserSession.UserId)?.Response;
                     if (response != null)
                         UserSession.AutoRefreshNetworkPage.Settle(UserSession.UserId);
                 }));

            // Every two seconds, an alarm that is still in the Alarmed state is escalated. Switch
            // ignores the result of an escalation still pending when the next tick arrives, but it
            // does not cancel the call.
            disposables(Clock.AlarmTimerObservable(TimeSpan.FromSeconds(2)).Select(async _ =>
            {
                if (alarm.State == SmartApp.Model.Alarm.AlarmState.Alarmed) await EscalateAlarmAsResponder(alarm);
                return Unit.Default;
            }).Switch().Subscribe());

            // Both buttons are disabled while either command runs, so accept and reject cannot
            // overlap.
            disposables(Observable.Merge(Accept.IsExecuting, Reject.IsExecuting).Subscribe(isAcceptingOrRejecting =>
            {
                AcceptButton.IsEnabled = !isAcceptingOrRejecting;
                RejectButton.IsEnabled = !isAcceptingOrRejecting;
            }));
            disposables(Alarms.AlarmPageClientOpen.SubscribeToId(alarmId =>
            {
                Alarms.UpdateAlarmFrequently();
            }));

            // While the alarm is active, the map shows the alarm's responders other than the
            // current user. After resolution, the empty change set clears them. The network users
            // are merged in on both paths.
            disposables(alarm.WhenAnyValue(x => x.State).Select(x => x != SmartApp.Model.Alarm.AlarmState.Resolved).Select(alarmActive => alarmActive ? Alarm.Responders.Transform(r => (User) r).Filter(r => r.Key != UserSession.UserId) : Observable.Return(ChangeSet<User, int>.Empty))
                 .Switch()
                 .MergeChangeSets(FenveraUsers.ConnectFenveraUserChanges(Alerts))
                 .Subscribe(FleetMapUserSetter.FleetMapSetUsers(Map, DI.GetOptional<IUserSession>().SelectOrDefault(x => x.UserId, null))));
            disposables(Observable.CombineLatest(Observable.Merge(
                                         IncomingAlarms.Alarms.OfType<IncomingAlarmAdded>().Where(IsForCurrentAlarm).Select(x => x.Alarm),
                                         IncomingAlarms.Alarms.OfType<IncomingAlarmUpdated>().Where(IsForCurrentAlarm).Select(x => x.NewAlarm)).Select(x => x.State),
                                     GpsTrackingProvider.LocationServicesEnabled,
                                     BeaconTrackingProvider.LocationServicesEnabled,
                                     GpsTrackingProvider.ListenOnGps,
                                     BeaconTrackingProvider.ListenForBeacons,
                                     (alarmState, locationServicesEnabled, beaconServicesEnabled, gpsEnabled, beaconsEnabled) => new {alarmState, locationServicesEnabled, beaconServicesEnabled, gpsEnabled, beaconsEnabled})
                                .Select(x =>
                                 {
                                     // Resolved alarms, a disabled alert level, or location
                                     // services being off produce Never, and Switch then leaves
                                     // the last header text in place instead of clearing it.
                                     if (x.alarmState == SmartApp.Model.Alarm.AlarmState.Resolved || CurrentAlertLevel == AlertLevel.Disabled || !x.locationServicesEnabled)
                                         return Observable.Never<TextAndIcon>();

                                     // With GPS and beacon listening both on, the text is hybrid
                                     // or interior depending on beacon services. With neither on,
                                     // nothing is emitted.
                                     if (x.gpsEnabled && x.beaconsEnabled)
                                     {
                                         if (x.beaconServicesEnabled)
                                             return Observable.Return(new TextAndIcon(Strings.interior_tracking, ""));
                                         else
                                             return Observable.Return(new TextAndIcon(Strings.hybrid_beacons_off, ""));
                                     }
                                     else if (x.gpsEnabled)
                                         return Observable.Return(new TextAndIcon(Strings.hybrid_gps_tracking, ""));
                                     else if (x.beaconsEnabled)
                                         if (x.beaconServicesEnabled)
                                             return Observable.Return(new TextAndIcon(Strings.indoor_tracking, ""));
                                         else
                                             return Observable.Return(new TextAndIcon(Strings.beacon_tracking_off, ""));

                                     return Observable.Never<TextAndIcon>();
                                 })
                                .Switch()
                                .Subscribe(x =>
            {
                HeaderInfo.TextWithLocationIcon.OnNext(x);
            }));

            // For a beacon alarm, every beacon position is shown. Otherwise only dedicated beacons
            // are shown, and any other value clears the map beacon.
            disposables(BeaconTrackingProvider.BeaconInformation
                                  .CombineLatest(alarm.Beacon.Select(x => x != null),
                                                 (beaconInfo, alarmIsBeacon) => new
                                                 {
                                                     beaconInfo , alarmIsBeacon
                                                 })
                                  .Subscribe(x =>
                                   {
                                       if (x.alarmIsBeacon)
                                           SetMapBeacon(x.beaconInfo);
                                       else
                                           SetMapBeacon(x.beaconInfo?.IsDedicatedBeacon == true ? x.beaconInfo : null);
                                   }));

            // Each alert related to the current user is folded into the alarm.
            // StartWith(NotAlerted) applies a baseline before any real alert arrives.
            return Observable.Merge(
                BackButtonHandler(),
                Alerts.AlertRelatedToUser(DI.Get<IUserSession>().UserId).StartWith(Alerts.NotAlerted).Select(alert =>
                {
                    alarm.UpdateWith(alert);
                    return Unit.Default;
                }),
                alarm.AlarmUpdates()
            );
        }

        private class AlarmPageHeaderInfo : PageHeaderInfo<AlarmPage>
        {
            private readonly Clock _clock;

            public AlarmPageHeaderInfo(AlarmPage page, Clock clock) : base(page)
            {
                _clock = clock;
            }

            private bool IsResolving;

            public override void CenterTextClicked()
            {
                _page.HideDetails.OnNext(!_page.HideDetails.Value);
            }

            public override IObservable<string> CenterText => _page.AlarmAudioPlayer.PlayText
                                                                   .CombineLatest(_page.Voip.State, (audioPlayer, voipState) =>
                                                                    {
                                                                        // When idle, the header shows the audio player's
                                                                        // text if there is any, and otherwise the generic
                                                                        // alarm label. Switch drops the old ticking timer
                                                                        // whenever the player text or the VoIP state
                                                                        // changes.
                                                                        if (voipState == VoipState.Idle)
                                                                        {
                                                                            if (audioPlayer != null) return Observable.Return(audioPlayer);
                                                                            return Observable.Return(Strings.alarm);
                                                                        }
                                                                        // While a VoIP call is not idle, the header ticks
                                                                        // every second, starting at once, and shows the time
                                                                        // elapsed since the connection was initiated. For
                                                                        // example, 125 seconds gives "2:05". Minutes come
                                                                        // from TimeSpan.Minutes, so the hour part is dropped
                                                                        // and 61 minutes shows as "1:00".
                                                                        return Observable.Interval(TimeSpan.FromSeconds(1)).StartWith(0)
                                                                                         .Select(l =>
                                                                                          {
                                                                                              var started = _page.Voip.ConnectionInitiatedTime;
                                                                                              var time = _clock.UtcNow - started;
                                                                                              return $"{time.Minutes}:{string.Format("{0:D2}", time.Seconds)}";
                                                                                          });
                                                                    })
                                                                   .Switch();

            public override IObservable<HeaderView.RightIcon> RightIcon => Observable.CombineLatest(_page.Alarm.WhenAnyValue(a => a.State),
                                                                                                    _page.Alarm.WhenAnyValue(a => a.Response),
                                                                                                    (state, response) =>
                                                                                                    {
                                                                                                        if (state != SmartApp.Model.Alarm.AlarmState.Resolved && response == IncomingAlarm.AlarmResponse.Accepted)
                                                                                                            return HeaderView.RightIcon.ResolveAsResponder;

                                                                                                        return HeaderView.RightIcon.DisabledResolveAsResponder;
                                                                                                    });

            public override IObservable<HeaderView.CenterIcon> CenterIcon => Observable.CombineLatest(_page.Alarm.WhenAnyValue(a => a.State), _page.HideDetails,
                                                                                                       (state, hideDetails) =>
                                                                                                       {
                                                                                                           if (state == SmartApp.Model.Alarm.AlarmState.Resolved)
                                                                                                               return HeaderView.CenterIcon.None;
                                                                                                           return !hideDetails ? HeaderView.CenterIcon.Expand : HeaderView.CenterIcon.Decrease;
                                                                                                       });

            public override IObservable<bool> CenterTextIconVisible => _page.Alarm.WhenAnyValue(a => a.State).Select(state => state != SmartApp.Model.Alarm.AlarmState.Resolved);

            public override IObservable<bool> RightButtonEnabled => Observable.CombineLatest(_page.Alarm.WhenAnyValue(a => a.State),
                                                                                             _page.Alarm.WhenAnyValue(a => a.Response),
                                                                                             (state, response) =>
                                                                                             {
                                                                                                 if (state != SmartApp.Model.Alarm.AlarmState.Resolved && response == IncomingAlarm.AlarmResponse.Accepted)
                                                                                                     return true;

                                                                                                 return false;
                                                                                             });

            public override async void RightIconClicked()
            {
                // This flag stops a second tap from starting another dialog chain while the first
                // is still awaiting. It is reset only after the whole switch finishes. It is a
                // plain field on this header object, so it guards only against taps that reach
                // this same instance.
                if (IsResolving)
                    return;

                IsResolving = true;

                // Only DoubleConfirmation and NoConfirmation resolve the alarm. Any other resolve
                // type falls through, and the only thing that happens is that the flag is reset.
                switch (_page.Alarm.ResolveType)
                {
                    case SmartApp.Model.Alarm.EAlarmResolveType.DoubleConfirmation:
                        var result = await UserDialogs.Instance.ConfirmAsync(Strings.end_alarm_responder_confirm1_message, Strings.end_alarm_responder_title, Strings.confirm, Strings.cancel);
                        if (result)
                        {
                            // The button labels are swapped on this second prompt, so the alarm is
                            // resolved only when the dialog returns false, which means the user
                            // picked "confirm". A maintainer who "corrects" the label order
                            // without also flipping this check would invert the outcome.
                            result = await UserDialogs.Instance.ConfirmAsync(Strings.end_alarm_responder_confirm2_message, Strings.end_alarm_responder_title, Strings.cancel, Strings.confirm);
                            if (!result)
                                await ResolveAsResponder();
                        }

                        break;
                    case SmartApp.Model.Alarm.EAlarmResolveType.NoConfirmation:
                        await ResolveAsResponder();
                        break;
                }

                IsResolving = false;
            }

            public override IObservable<int> RightButtonWidth => Observable.Return(80);

            private async Task ResolveAsResponder()
            {
                // The failure text is the default. It is replaced only after the API call and the
                // local update both succeed, so an ApiException leaves it in place, and the
                // finally block shows it.
                var resultString = Strings.end_alarm_responder_failed;
                try
                {
                    await UserDialogs.Instance.ShowLoadingSpinner();
                    var api = DI.Get<API>();
                    var resolveAlarmResponse = new ResponderAlarmResponse
                    {
                        Id = (int) _page.Alarm.Id,
                        Response = _page.Alarm.Response!.Value,
                        ClientResponseRegisteredOn = _page.Alarm.ClientResponseRegisteredOn!.Value,
                        ClientResolvedOn = _clock.UtcNow
                    };
                    var responseValue = await api.UpdateAlarmResponse(resolveAlarmResponse);
                    DI.Get<IncomingAlarms>().ExtraUpdateForFullAlarm(responseValue);
                    resultString = Strings.end_alarm_responder_succes;
                }
                catch (ApiException)
                {
                }
                finally
                {
                    // The spinner is hidden before the result alert is awaited, so the alert never
                    // appears underneath the loading overlay. This runs on both the success path
                    // and the failure path.
                    UserDialogs.Instance.HideLoadingSpinner();
                    await UserDialogs.Instance.AlertAsync(resultString, Strings.end_alarm_responder_title, Strings.oke_button);
                }
            }
        }
    }
}
