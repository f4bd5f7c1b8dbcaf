/*
 * Turns one incoming alarm into reactive streams that an alarm page binds to: visibility flags,
 * button images and enabled states, and formatted text. Each property builds a new observable each
 * time it is read, usually from WhenAnyValue on the alarm or its actor. Many combine this with the
 * page's HideDetails stream, the user's active alarm id, the Voip state, the audio player's
 * playing state or the escalate command's IsExecuting. With CombineLatest, a binding gets nothing
 * until every input has produced at least one value. All fields are set once in the constructor,
 * and the view model keeps no other state.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using SmartApp.Common;
using SmartApp.Model;
using static SmartApp.Model.Alarm;
using SmartApp.Model.Enum;
using SmartApp.State;
using SmartApp.Utility;
using ReactiveUI;
using Xamarin.Forms;
using static SmartApp.State.Voip;

namespace SmartApp.Views
{
    public class AlarmViewModel : ReactiveObject
    {
        private readonly IncomingAlarm Alarm;
        private readonly UserAlarm _userAlarm;
        private readonly Voip Voip;
        private readonly AlarmAudioPlayer AlarmAudioPlayer;
        private readonly AlarmPage AlarmPage;
        /// <summary>
        /// Only this command's IsExecuting stream is read here, so whichever code runs the
        /// escalation drives the escalate button's image, enabled state and spinner.
        /// </summary>
        private readonly ReactiveCommand<IncomingAlarm, Unit> EscalateCommand;

        public AlarmViewModel(
            AlarmPage page,
            IncomingAlarm alarm,
            UserAlarm userAlarm,
            Voip voip,
            AlarmAudioPlayer alarmAudioPlayer,
            ReactiveCommand<IncomingAlarm, Unit> escalateCommand
        )
        {
            AlarmPage = page;
            Alarm = alarm;
            _userAlarm = userAlarm;
            Voip = voip;
            EscalateCommand = escalateCommand;
            AlarmAudioPlayer = alarmAudioPlayer;
        }

        /// <summary>
        /// True only while no response is recorded and the alarm is not resolved. For example, a
        /// null Response with an Active state gives true, and any response value hides this
        /// interface.
        /// </summary>
        public IObservable<bool> ShowAcceptRejectInterface =>
            Alarm.WhenAnyValue(a => a.State)
                .CombineLatest(
                    Alarm.WhenAnyValue(a => a.Response),
                    (state, response) => !response.HasValue && state != AlarmState.Resolved
                );

        /// <summary>
        /// A null Response compares unequal to Accepted, so this stays false until acceptance.
        /// Resolved hides it whatever the response is.
        /// </summary>
        public IObservable<bool> ShowAcceptedInterface =>
            Alarm.WhenAnyValue(a => a.State)
                .CombineLatest(
                    Alarm.WhenAnyValue(a => a.Response),
                    (state, response) =>
                        state != AlarmState.Resolved &&
                        response == IncomingAlarm.AlarmResponse.Accepted
                );

        /// <summary>
        /// Details show only while the page's latest HideDetails value is false and the alarm is
        /// not resolved.
        /// </summary>
        public IObservable<bool> ShowAlarmDetails =>
            Alarm.WhenAnyValue(a => a.State)
                .CombineLatest(
                    AlarmPage.HideDetails,
                    (state, hideDetails) => state != AlarmState.Resolved && hideDetails == false
                );

        /// <summary>
        /// The Select passes the message through unchanged, so a null message reaches the binding
        /// as null. HasShortMessage treats null and empty the same.
        /// </summary>
        public IObservable<string> ShortMessageText =>
            Alarm.WhenAnyValue(a => a.ShortMessage).Select(message => message);

        public IObservable<bool> HasShortMessage =>
            Alarm.WhenAnyValue(a => a.ShortMessage).Select(message => !string.IsNullOrEmpty(message));

        public IObservable<bool> ShowAlarmEnded =>
            Alarm.WhenAnyValue(a => a.State).Select(state => state == AlarmState.Resolved);

        /// <summary>
        /// DistinctUntilChanged emits only when the count crosses between zero and positive. Going
        /// from 1 to 2 clips emits nothing new.
        /// </summary>
        public IObservable<bool> PlayButtonEnabled =>
            Alarm
                .WhenAnyValue(a => a.AudioClipsAvailable)
                .Select(clipsAvailable => clipsAvailable > 0)
                .DistinctUntilChanged();

        /// <summary>
        /// A clip count of zero takes priority over playback, so the inactive image shows even if
        /// the player reports it is playing. Otherwise the image toggles between stop and play.
        /// </summary>
        public IObservable<string> PlayButtonImageSource =>
            Alarm
                .WhenAnyValue(a => a.AudioClipsAvailable)
                .CombineLatest(AlarmAudioPlayer.IsPlaying(),
                    (audioClipsAvailable, isPlaying) =>
                        audioClipsAvailable == 0 ? "button_play_inactive" :
                        isPlaying ? "button_stop" : "button_play"
                )
                .DistinctUntilChanged();

        /// <summary>
        /// Enabled only when the user has no active alarm id and the connection type is Agora or
        /// Phone. Any other connection type disables the button.
        /// </summary>
        public IObservable<bool> VoipButtonEnabled =>
            _userAlarm.ActiveAlarmId
                .CombineLatest(Alarm.WhenAnyValue(a => a.VoiceConnectionType),
                    (userAlarmId, connectionType) =>
                        !userAlarmId.HasValue && (connectionType == EVoiceConnectionType.Agora ||
                                                  connectionType == EVoiceConnectionType.Phone)
                )
                .DistinctUntilChanged();


        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, the middle test reads (Agora and Idle) or
        /// Phone. With no active id, Agora plus a non-Idle state gives button_call_end, while Phone
        /// gives button_call whatever the Voip state is. An active id or None is checked first and
        /// gives the disabled image.
        /// </summary>
        public IObservable<string> VoipButtonImageSource =>
            _userAlarm.ActiveAlarmId
                .CombineLatest(Voip.State, Alarm.WhenAnyValue(a => a.VoiceConnectionType),
                    (userAlarmId, voipState, connectionType) =>
                        userAlarmId.HasValue || connectionType == EVoiceConnectionType.None
                            ? "button_call_disabled"
                            : connectionType == EVoiceConnectionType.Agora &&
                              voipState == VoipState.Idle ||
                              connectionType == EVoiceConnectionType.Phone
                                ? "button_call"
                                : "button_call_end"
                )
                .DistinctUntilChanged();

        /// <summary>
        /// A constant single true, so the call button is always shown.
        /// </summary>
        public IObservable<bool> ShowCallButton => Observable.Return(true);

        public IObservable<string> UserName =>
            Alarm.Actor.WhenAnyValue(u => u.Name);

        /// <summary>
        /// The emitted value t is unused, and formatting reads Alarm.Timestamp again when the value
        /// is emitted.
        /// </summary>
        public IObservable<string> AlarmTime =>
            Alarm.WhenAnyValue(a => a.Timestamp).Select(t => Utility.Utility.DateTimeToString(Alarm.Timestamp));

        public IObservable<string> AlarmType =>
            Alarm.WhenAnyValue(a => a.Type)
                .CombineLatest(Alarm.WhenAnyValue(a => a.IsReceivedBySMS),
                    (type, isReceivedBySMS) =>
                    {
                        // Only Emergency wording depends on SMS receipt. For the other types, an
                        // IsReceivedBySMS change re-emits the same string, and types not listed
                        // give an empty string.
                        switch (type)
                        {
                            case Model.Alarm.AlarmType.Emergency:
                                return isReceivedBySMS
                                    ? Resources.Strings.emergency_alarm_sms
                                    : Resources.Strings.emergency_alarm;
                            case Model.Alarm.AlarmType.Assistance:
                                return Resources.Strings.request_assistance;
                            case Model.Alarm.AlarmType.ManDown:
                                return Resources.Strings.manDown_alarm;
                            default:
                                return "";
                        }
                    });

        public IObservable<Color> InfoBackgroundColor =>
            Alarm.WhenAnyValue(a => a.Type)
                .Select(type =>
                {
                    // Emergency and ManDown share one red background, and types not listed get a
                    // transparent background.
                    switch (type)
                    {
                        case Model.Alarm.AlarmType.Emergency:
                            return Color.FromHex("#972d22");
                        case Model.Alarm.AlarmType.ManDown:
                            return Color.FromHex("#972d22");
                        case Model.Alarm.AlarmType.Assistance:
                            return Color.FromHex("#2b3252");
                        default:
                            return Color.Transparent;
                    }
                });

        /// <summary>
        /// The level is scaled to a percentage and rounded. For example, 0.856 becomes
        /// Math.Round(85.6) = 86, which is passed to battery_x. A null level gives an empty string.
        /// </summary>
        public IObservable<string> BatteryText =>
            Alarm.WhenAnyValue(a => a.BatteryLevel)
                .Select(batteryLevel =>
                    batteryLevel.HasValue
                        ? string.Format(Resources.Strings.battery_x, (int) Math.Round(batteryLevel.Value * 100))
                        : ""
                );

        public IObservable<string> NotificationProfile =>
            Alarm.WhenAnyValue(a => a.NotificationProfileSending)
                .Select(p => p.GetDescriptionForSending());
        
        /// <summary>
        /// The actor's location stream is passed through the Geocode extension, and its output is
        /// emitted as the location text.
        /// </summary>
        public IObservable<string> GeocodeLocation =>
            Alarm.Actor.WhenAnyValue(u => u.Location).Geocode();

        /// <summary>
        /// Uses the same two types that get the red info background.
        /// </summary>
        public IObservable<bool> EmergencyButtonsVisible =>
            Alarm.WhenAnyValue(a => a.Type)
                .Select(type =>
                    type == Model.Alarm.AlarmType.Emergency ||
                    type == Model.Alarm.AlarmType.ManDown);

        /// <summary>
        /// IsExecuting wins over state, so the escalating image shows during a run even for an
        /// alarm already Escalated. Afterwards, an Escalated state picks the escalated image.
        /// </summary>
        public IObservable<string> EscalateButtonImageSource =>
            Alarm.WhenAnyValue(a => a.State)
                .CombineLatest(EscalateCommand.IsExecuting,
                    (state, isEscalating) =>
                        isEscalating
                            ? "button_arc_escalating"
                            : state == AlarmState.Escalated
                                ? "button_arc_escalated"
                                : "button_arc"
                )
                .DistinctUntilChanged();

        /// <summary>
        /// Enabled only for an Active alarm with no escalation running. This blocks repeat taps
        /// during a run and any escalation once the alarm is Escalated or Resolved.
        /// </summary>
        public IObservable<bool> EscalateButtonEnabled =>
            Alarm.WhenAnyValue(a => a.State)
                .CombineLatest(EscalateCommand.IsExecuting,
                    (state, isEscalating) => state == AlarmState.Active && !isEscalating)
                .DistinctUntilChanged();

        /// <summary>
        /// The spinner follows the command's execution stream directly.
        /// </summary>
        public IObservable<bool> EscalateButtonActivityIndicatorVisible =>
            EscalateCommand.IsExecuting;
    }
}
