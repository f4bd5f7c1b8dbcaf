/*
 * Plays a repeating alarm sound on this phone while the user's alarm is active or in pre-alarm.
 * ShouldStartPlayingPattern maps the current alarm type and state to a sound pattern, and the
 * constructor subscribes to it. Each new pattern cancels the running playback loop through
 * _currentPattern before starting the matching loop. Emergency and man-down alarms loop until
 * cancelled, assistance alarms stop after 45 plays, and NoSound only cancels.
 */
using System;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using SmartApp.Common;
using SmartApp.Model.Enum;
using SmartApp.State;
using SmartApp.Utility;

namespace SmartApp.Logic
{
    public class AlarmSound
    {
        /// <summary>
        /// Source for the running playback loop. It is replaced on every pattern change, and the
        /// old loop's token stays cancelled.
        /// </summary>
        private CancellationTokenSource _currentPattern;
        private const string EmergencySound = "alarm_emergency";
        private const string AssistanceSound = "alarm_assistance_10";
        private readonly UserAlarm _userAlarm;
        
        /// <summary>
        /// Reads _userAlarm, so the constructor must assign that field before subscribing. Each
        /// access builds a new observable. Any other state, or an unlisted type while active, gives
        /// NoSound.
        /// </summary>
        public IObservable<ESoundPattern> ShouldStartPlayingPattern =>
            _userAlarm.CurrentAlarmType()
                .CombineLatest(_userAlarm.CurrentAlarmState(),
                    ((alarmType, alarmState) =>
                    {
                        if (alarmState == Model.Alarm.AlarmState.Active || alarmState == Model.Alarm.AlarmState.PreAlarm)
                        {
                            if(alarmType == Model.Alarm.AlarmType.Assistance)
                                return ESoundPattern.Assistance;
                            if(alarmType == Model.Alarm.AlarmType.Emergency || alarmType == Model.Alarm.AlarmType.ManDown)
                                return ESoundPattern.Emergency;
                        }
                        return ESoundPattern.NoSound;
                    }))
                .DistinctUntilChanged();
                
        

        public AlarmSound(SoundPlayer soundPlayer, UserAlarm userAlarm)
        {
            _userAlarm = userAlarm;
            ShouldStartPlayingPattern.Subscribe(soundPattern =>
            {
                // NoSound matches no case in the switch, so all it does is this cancellation.
                _currentPattern?.Cancel();
                _currentPattern = new CancellationTokenSource();

                switch(soundPattern){
                    case ESoundPattern.Emergency:
                        TaskEx.FailFastOnException(PlayEmergencyPattern(soundPlayer, _currentPattern.Token));
                        return;
                    case ESoundPattern.Assistance:
                        TaskEx.FailFastOnException(PlayAssistancePattern(soundPlayer, _currentPattern.Token));
                        return;
                }
            });
        }

        private static async Task PlayEmergencyPattern(SoundPlayer soundPlayer, CancellationToken _cancellationToken)
        {
            try
            {
                Logger.D("ALARMSOUND", "PlayEmergencyPattern started");
                while (true)
                {
                    // Only play sound on the phone that started the alarm
                    await soundPlayer.PlaySound(EmergencySound, State.NotificationMode.Mode.Sender, _cancellationToken);
                    // Waits 120 seconds after each PlaySound call returns. Cancellation during
                    // either await ends the loop through the catch.
                    await Task.Delay(TimeSpan.FromSeconds(120), _cancellationToken);
                }
            }
            catch (OperationCanceledException)
            {
                Logger.D("ALARMSOUND", "PlayEmergencyPattern canceled");
            }
        }
        
        private static async Task PlayAssistancePattern(SoundPlayer soundPlayer, CancellationToken _cancellationToken)
        {
            try
            {
                Logger.D("ALARMSOUND", "PlayAssistancePattern started");
                // Runs 45 rounds with a 120 second wait in each, which is at least 90 minutes of
                // waiting before the pattern ends on its own.
                for (int i = 0; i < 45; ++i)
                {
                    // Only play sound on the phone that started the alarm
                    await TaskEx.FailFastOnException(
                        soundPlayer.PlaySound(AssistanceSound, State.NotificationMode.Mode.Sender, _cancellationToken));
                    await Task.Delay(TimeSpan.FromSeconds(120), _cancellationToken);
                }
                Logger.D("ALARMSOUND", "PlayAssistancePattern ended");
            }
            catch (OperationCanceledException)
            {
                Logger.D("ALARMSOUND", "PlayAssistancePattern canceled");
            }
        }
    }
}
