/*
 * Feeds the alarm page's header through reactive streams. The center text shows the audio player's
 * text, a generic alarm label or a running call timer, and the icons and right button follow the
 * alarm's State and Response. The nested class reads the enclosing page's Alarm, Voip,
 * AlarmAudioPlayer and HideDetails, and takes timestamps from an injected clock. Tapping the
 * center text flips HideDetails, which in turn switches the center icon between Expand and
 * Decrease. Tapping the right button resolves the alarm as responder, after zero or two
 * confirmations depending on ResolveType: it sends the response to the API, refreshes the stored
 * alarm and reports the outcome.
 */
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
using static SmartApp.Model.Alarm;
using SmartApp.Model.Enum;
using SmartApp.Resources;
using SmartApp.State;
using static SmartApp.State.Voip;
using SmartApp.Utility;
using SmartApp.Utility.UserDialogsEx;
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
        private class AlarmPageHeaderInfo : PageHeaderInfo<AlarmPage>
        {
            /// <summary>
            /// Used both for the elapsed call time in the center text and for the ClientResolvedOn
            /// timestamp sent when resolving.
            /// </summary>
            private readonly Clock _clock;

            public AlarmPageHeaderInfo(AlarmPage page, Clock clock) : base(page)
            {
                _clock = clock;
            }

            /// <summary>
            /// Set for the duration of RightIconClicked so that extra taps while dialogs or the API
            /// call are pending return at once instead of starting a second resolve.
            /// </summary>
            private bool IsResolving;

            public override void CenterTextClicked()
            {
                // Toggles by pushing the negation of the current HideDetails value, and CenterIcon
                // reacts to that new value.
                _page.HideDetails.OnNext(!_page.HideDetails.Value);
            }

            /// <summary>
            /// CombineLatest emits only once both the play text and the Voip state have produced a
            /// value. Each pair maps to an inner observable, and Switch drops the previous one, so
            /// a running call timer stops as soon as the Voip state or play text changes.
            /// </summary>
            public override IObservable<string> CenterText => _page.AlarmAudioPlayer.PlayText
                                                                   .CombineLatest(_page.Voip.State, (audioPlayer, voipState) =>
                                                                    {
                                                                        if (voipState == VoipState.Idle)
                                                                        {
                                                                            // While no call is active, non-null audio player
                                                                            // text takes precedence over the generic alarm
                                                                            // label.
                                                                            if (audioPlayer != null) return Observable.Return(audioPlayer);
                                                                            return Observable.Return(Strings.alarm);
                                                                        }
                                                                        // StartWith(0) makes the timer text appear
                                                                        // immediately rather than one second after the call
                                                                        // state changes.
                                                                        return Observable.Interval(TimeSpan.FromSeconds(1)).StartWith(0)
                                                                                         .Select(l =>
                                                                                          {
                                                                                              var started = _page.Voip.ConnectionInitiatedTime;
                                                                                              var time = _clock.UtcNow - started;
                                                                                              // Seconds are zero-padded to two digits, so 125
                                                                                              // elapsed seconds give "2:05".
                                                                                              return $"{time.Minutes}:{string.Format("{0:D2}", time.Seconds)}";
                                                                                          });
                                                                    })
                                                                   .Switch();

            /// <summary>
            /// The active resolve icon appears only while the alarm is not Resolved and the
            /// response is Accepted; any other combination shows the disabled icon.
            /// </summary>
            public override IObservable<HeaderView.RightIcon> RightIcon => Observable.CombineLatest(_page.Alarm.WhenAnyValue(a => a.State),
                                                                                                    _page.Alarm.WhenAnyValue(a => a.Response),
                                                                                                    (state, response) =>
                                                                                                    {
                                                                                                        if (state != SmartApp.Model.Alarm.AlarmState.Resolved && response == IncomingAlarm.AlarmResponse.Accepted)
                                                                                                            return HeaderView.RightIcon.ResolveAsResponder;

                                                                                                        return HeaderView.RightIcon.DisabledResolveAsResponder;
                                                                                                    });

            /// <summary>
            /// A Resolved alarm shows no center icon. Otherwise the icon is Expand while
            /// HideDetails is false and Decrease while it is true.
            /// </summary>
            public override IObservable<HeaderView.CenterIcon> CenterIcon => Observable.CombineLatest(_page.Alarm.WhenAnyValue(a => a.State), _page.HideDetails,
                                                                                                       (state, hideDetails) =>
                                                                                                       {
                                                                                                           if (state == SmartApp.Model.Alarm.AlarmState.Resolved)
                                                                                                               return HeaderView.CenterIcon.None;
                                                                                                           return !hideDetails ? HeaderView.CenterIcon.Expand : HeaderView.CenterIcon.Decrease;
                                                                                                       });

            public override IObservable<bool> CenterTextIconVisible => _page.Alarm.WhenAnyValue(a => a.State).Select(state => state != SmartApp.Model.Alarm.AlarmState.Resolved);

            /// <summary>
            /// Uses the same condition as RightIcon, so the button is enabled exactly when the
            /// active icon shows; change both together.
            /// </summary>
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
                if (IsResolving)
                    return;

                IsResolving = true;

                // ResolveType values other than the two handled here do nothing and fall through
                // to clearing the guard flag.
                switch (_page.Alarm.ResolveType)
                {
                    case SmartApp.Model.Alarm.EAlarmResolveType.DoubleConfirmation:
                        // The first dialog uses the normal labels: OK is confirm and Cancel is
                        // cancel.
                        var result = await UserDialogs.Instance.ConfirmAsync(Strings.end_alarm_responder_confirm1_message, Strings.end_alarm_responder_title, Strings.confirm, Strings.cancel);
                        if (result)
                        {
                            // The second dialog swaps the labels, so the OK button reads cancel
                            // and the Cancel button reads confirm. ConfirmAsync returns false for
                            // the Cancel position, so the resolve runs only when result is false,
                            // meaning the user picked the button labelled confirm.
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
                // Starts as the failure text so that an ApiException, which is swallowed below,
                // still produces a failure alert.
                var resultString = Strings.end_alarm_responder_failed;
                try
                {
                    await UserDialogs.Instance.ShowLoadingSpinner();
                    var api = DI.Get<API>();
                    // Response and ClientResponseRegisteredOn must have values here, because
                    // .Value on an empty nullable throws and only ApiException is caught. The
                    // RightButtonEnabled condition ensures Response is Accepted before the user
                    // can tap.
                    var resolveAlarmResponse = new ResponderAlarmResponse
                    {
                        Id = (int) _page.Alarm.Id,
                        Response = _page.Alarm.Response!.Value,
                        ClientResponseRegisteredOn = _page.Alarm.ClientResponseRegisteredOn!.Value,
                        ClientResolvedOn = _clock.UtcNow
                    };
                    var responseValue = await api.UpdateAlarmResponse(resolveAlarmResponse);
                    // Passes the server's reply to IncomingAlarms so the locally held alarm
                    // reflects the resolved state.
                    DI.Get<IncomingAlarms>().ExtraUpdateForFullAlarm(responseValue);
                    resultString = Strings.end_alarm_responder_succes;
                }
                catch (ApiException)
                {
                }
                finally
                {
                    // Running in finally, the spinner is hidden and the result alert is shown
                    // after both success and an ApiException.
                    UserDialogs.Instance.HideLoadingSpinner();
                    await UserDialogs.Instance.AlertAsync(resultString, Strings.end_alarm_responder_title, Strings.oke_button);
                }
            }
        }
    }
}
