/*
 * Records audio in fixed-length chunks while an alarm is active and uploads each chunk to the API
 * for that alarm. The constructor subscribes to a flag built from the active alarm id and the VoIP
 * state. Each change of that flag cancels the running session through CurrentRecording and, when
 * the flag is true, starts a new one. A session reads its interval and maximum duration from
 * settings, then runs two loops. A producer records chunks and posts them to a BufferBlock, and a
 * consumer task uploads them in order. Both loops share one token, which also cancels itself when
 * the maximum duration elapses.
 */
using System;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;
using SmartApp.Common;
using static SmartApp.Model.Alarm;
using SmartApp.State;
using SmartApp.Utility;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SmartApp.Logic
{
    public class AlarmRecording
    {
        /// <summary>
        /// Platform recorder. SaveRecording calls Record once per chunk with RecordingInterval and
        /// the session token, then posts the returned bytes for upload.
        /// </summary>
        public interface ILocalAudioRecording
        {
            Task<byte[]> Record(TimeSpan timeSpan, CancellationToken cancellationToken);
        }

        /// <summary>
        /// Chunk length. It is reassigned from settings each time a session starts and is read by
        /// the producer loop of the running session.
        /// </summary>
        public static TimeSpan RecordingInterval;

        /// <summary>
        /// Source of the running session's token. It is null before any session has started and
        /// after recording stops.
        /// </summary>
        CancellationTokenSource CurrentRecording;
        
        public AlarmRecording(ILocalAudioRecording localAudioRecording, UserAlarm userAlarm, API api, Voip voip, PermissionChecker permissionChecker, Settings settings)
        {
            // Recording is wanted only when an alarm id is present, no VoIP call is in progress
            // and the app runs on Android. DistinctUntilChanged passes on only changes of this
            // flag, so a true never follows another true.
            userAlarm.ActiveAlarmId
                .CombineLatest(voip.State, (activeAlarmId, voipState) =>
                    activeAlarmId.HasValue &&         // make sure alarm is active
                    voipState == State.Voip.VoipState.Idle &&  // make sure we are not in a voip call
                    Device.RuntimePlatform == Device.Android // Not yet implemented for other platforms
                )
                .DistinctUntilChanged()
                .Subscribe(shouldRecord =>
                {
                    // Cancels the previous session's token, which stops both of its loops, before
                    // a new session starts or the field is cleared.
                    CurrentRecording?.Cancel();
                    
                    async Task SaveRecording(long alarmId, CancellationToken token)
                    {
                        // Without microphone permission the session ends here silently, before any
                        // queue or upload task exists.
                        var microphonePermissionStatus = await permissionChecker.CheckMicrophonePermission();
                        if (microphonePermissionStatus != PermissionStatus.Granted) return;
                        
                        // Unbounded queue between recording and upload, so a slow or failing
                        // upload does not hold up the next chunk.
                        var sendQueue = new BufferBlock<byte[]>();

                        TaskEx.FailFastOnException(Task.Run(async () =>
                        {
                            try
                            {
                                while (!token.IsCancellationRequested)
                                {
                                    // ReceiveAsync throws OperationCanceledException when the
                                    // token is cancelled while it waits; the outer catch then ends
                                    // the consumer.
                                    byte[] audioFile = await sendQueue.ReceiveAsync(token);
                                    while (true)
                                    {
                                        try
                                        {
                                            // The loop retries the same chunk after a 10 second
                                            // wait on each network failure, with no limit on
                                            // attempts. A response error is shown to the user and
                                            // the chunk is dropped.
                                            await api.UploadAlarmAudio(alarmId, audioFile);
                                            break;
                                        }
                                        catch (ApiNetworkException)
                                        {
                                            await Task.Delay(TimeSpan.FromSeconds(10));
                                        }
                                        catch (ApiResponseException e)
                                        {
                                            Utility.Utility.ShowApiError(e);
                                            break;
                                        }
                                    }
                                }
                            }
                            catch (OperationCanceledException) {  }
                        }));

                        while (!token.IsCancellationRequested)
                        {
                            var recording = await localAudioRecording.Record(RecordingInterval, token);
                            // Post returns at once on the unbounded block, so the next chunk
                            // starts recording right away.
                            sendQueue.Post(recording);
                        }
                    }

                    if (shouldRecord)
                    {
                        // Both settings are in seconds. For example, an interval of 30 and a
                        // maximum of 300 give up to ten chunks before the token times out.
                        TimeSpan maximumAudioRecordDuration = TimeSpan.FromSeconds(settings.AudioRecordSettings.MaximunAudioRecordDuration);
                        RecordingInterval = TimeSpan.FromSeconds(settings.AudioRecordSettings.AudioRecordInterval);

                        Logger.D("ALARM_RECORDING", $"Starting alarm recording. Interval: {RecordingInterval.TotalSeconds} seconds, Maximum duration: {maximumAudioRecordDuration.TotalSeconds} seconds");

                        // This source cancels itself after the maximum duration, which ends the
                        // session even if the alarm stays active.
                        CurrentRecording = new CancellationTokenSource(maximumAudioRecordDuration);
                        var recordingToken = CurrentRecording.Token;
                        TaskEx.FailFastOnException(Task.Run(async () =>
                        {
                            try
                            {
                                // The token is taken from CurrentRecording before the task is
                                // queued, so a later assignment to the field does not change
                                // which token it uses.
                                await SaveRecording(userAlarm.GetActiveAlarm.Id.Value, recordingToken);
                            }
                            catch (AudioRecordingException e)
                            {
                                // A recorder failure ends the session and is reported to the user.
                                // Cancellation is swallowed because it is the normal way to stop.
                                Utility.Utility.ShowError("Failed to start audio recording (" + e.Message + ")");
                            }
                            catch (OperationCanceledException) {  }
                        }));
                    }
                    else
                    {
                        Logger.D("ALARM_RECORDING", $"Stopping alarm recording");
                        // The token was already cancelled above; clearing the field marks that no
                        // session is running.
                        CurrentRecording = null;
                    }
                });
        }
        
        /// <summary>
        /// Exception type for recorder failures. The session task catches it and shows its message.
        /// </summary>
        public class AudioRecordingException : Exception
        {
            public AudioRecordingException(string message) : base(message)
            {
            }
        }
    }
}
