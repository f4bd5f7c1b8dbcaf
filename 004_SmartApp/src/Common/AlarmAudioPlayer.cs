using ReactiveUI;
using static SmartApp.Logic.AlarmRecording;
using SmartApp.Model;
using SmartApp.Resources;
using SmartApp.State;
using SmartApp.Utility;
using System;
using System.Net.Http.Headers;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;

namespace SmartApp.Common
{
    /// <summary>
    /// Allows efficient downloading and playback of alarm audio.
    /// 
    /// To remove overhead, we have a downloader pipeline that downloas and buffers audio.
    /// </summary>
    public class AlarmAudioPlayer
    {
        /// <summary>
        /// Internal state of the alarm player.
        /// </summary>
        private enum State
        {
            /// <summary>Player is idle.</summary>
            Idle,

            /// <summary>
            /// Player is buffering audio.
            /// The downloader is keeping up with the playback, 
            /// but we are still waiting for the next file to be fully downloaded.
            /// </summary>
            Buffering,

            /// <summary>Player is playing audio.</summary>
            Playing,
        }

        private readonly API _api; 
        private readonly SoundPlayer _soundPlayer; 
        private readonly Clock _clock;

        public AlarmAudioPlayer(API api, SoundPlayer soundPlayer, Clock clock)
        {
            _api = api; 
            _soundPlayer = soundPlayer; 
            _clock = clock;
        }

        /// <summary>
        /// Downloads in advance, and plays audio clips.
        /// </summary>
        public async Task DownloadAndPlayAudio(IncomingAlarm alarm, CancellationToken cancellationToken)
        {
            // A capacity of 1 keeps the downloader at most one clip ahead of playback. SendAsync
            // waits until the player takes the clip.
            var downloadBuffer = new BufferBlock<byte[]>(new DataflowBlockOptions { BoundedCapacity = 1 });

            // The linked source lets the downloader be stopped when playback ends, without
            // cancelling the caller's token.
            var downloadCancellationToken = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);

            // Runs as a background producer and is deliberately not awaited. Cancellation ends it
            // quietly, and any other exception goes to FailFastOnException.
            Task.Run(async () => 
            {
                try
                {
                    int audioIndex = 0;

                    while (true)
                    {
                        // Wait until the next clip is available.
                        await alarm
                            .WhenAnyValue(a => a.AudioClipsAvailable)
                            .FirstAsync(clipsAvailable => audioIndex < clipsAvailable)
                            .RunAsync(downloadCancellationToken.Token);

                        byte[] clip;

                        // ApiException failures are retried every 10 seconds with no limit. Only
                        // cancellation stops the retries.
                        while (true)
                        {
                            try
                            {
                                clip = await _api.DownloadAlarmAudio(alarm.Id, audioIndex, downloadCancellationToken.Token);
                                break;
                            }
                            catch (ApiException)
                            {
                                await Task.Delay(TimeSpan.FromSeconds(10), downloadCancellationToken.Token);
                            }
                        }

                        // Add to buffer, and wait for player to catch up.
                        await downloadBuffer.SendAsync(clip, downloadCancellationToken.Token);

                        audioIndex++;
                    }
                }
                catch (OperationCanceledException) { }
            }).FailFastOnException();

            // Stop when disposed, ex the page is closed.
            var cancelRegistration = cancellationToken.Register(() => CurrentPlayIndex.OnNext(new PlayState { State = State.Idle }));

            // The limit is read again on each pass, so clips that become available during playback
            // are also played.
            for (int audioIndex = 0; audioIndex < alarm.AudioClipsAvailable; audioIndex++)
            {
                // An empty buffer means the next receive will wait, so Buffering is shown until
                // the clip arrives.
                if (downloadBuffer.Count == 0)
                {
                    Logger.D("ALARM_AUDIO", "Buffering...");
                    CurrentPlayIndex.OnNext(new PlayState { State = State.Buffering });
                }

                // Wait until next audio file is downloaded and available
                byte[] audio = await downloadBuffer.ReceiveAsync(cancellationToken);

                CurrentPlayIndex.OnNext(new PlayState { State = State.Playing, Index = audioIndex });
                Logger.D("ALARM_AUDIO", $"Playing clip {audioIndex}");

                // Play the audio file, and wait for completion.
                await _soundPlayer.PlayFile(audio, cancellationToken);
            }

            // Playback has finished normally, so the Idle callback is removed and the
            // still-running downloader is stopped.
            cancelRegistration.Dispose();
            downloadCancellationToken.Cancel();

            CurrentPlayIndex.OnNext(new PlayState { State = State.Idle });
        }

        /// <summary>
        /// Internal state of the player
        /// </summary>
        private class PlayState
        {
            public State State { get; set; }

            /// <summary>
            /// Zero-based. The index is set only when a file is being played.
            /// </summary>
            public int? Index { get; set; }
        }

        /// <summary>
        /// BehaviorSubject replays the latest state to new subscribers, so they see the current
        /// state at once.
        /// </summary>
        private readonly BehaviorSubject<PlayState> CurrentPlayIndex = new BehaviorSubject<PlayState>(new PlayState
        {
            State = State.Idle
        });

        /// <summary>
        /// Is currently playing audio?
        /// 
        /// A new value is published when the state changes.
        /// </summary>
        public IObservable<bool> IsPlaying()
        {
            return CurrentPlayIndex
                .Select(playState => playState.State != State.Idle)
                .DistinctUntilChanged();
        }

        public bool CurrentIsPlaying => CurrentPlayIndex.Value.State != State.Idle;

        /// <summary>
        /// Publishes a text represenation of the current play index, everytime the current index changes.
        ///
        /// When idle, null is published. When playing audio, a formated position timestamp is published.
        /// </summary>
        public IObservable<string> PlayText
        {
            get
            {
                return CurrentPlayIndex.Select(playState => {
                    switch (playState.State)
                    {
                        case State.Idle: return Observable.Return((string)null);
                        case State.Buffering: return Observable.Return(Strings.buffering);
                        case State.Playing:

                            // Offsets the display by the clips already played. With a 30-second
                            // interval and index 2, the timer starts at 1:00.
                            var alreadyPlayed = TimeSpan.FromTicks(RecordingInterval.Ticks * playState.Index.Value);

                            // Ticks once a second from now. Switch drops the previous timer
                            // whenever the state changes.
                            return Observable.Timer(_clock.UtcNow, TimeSpan.FromSeconds(1))
                                              .Select(l =>
                                              {
                                                  var elapsed = alreadyPlayed + TimeSpan.FromSeconds(l);
                                                  // Minutes are not padded and seconds use two digits,
                                                  // so 65 seconds shows as 1:05.
                                                  return $"{(int)elapsed.Minutes}:{((int)elapsed.Seconds).ToString("D2")}";
                                              });
                        default:
                            throw new NotSupportedException();
                    }
                })
                .Switch();
            }
        }
    }
}
