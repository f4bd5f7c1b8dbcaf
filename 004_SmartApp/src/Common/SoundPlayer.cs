/*
 * Plays an alert sound with a matching vibration pattern. The mode selects the receiving or
 * sending notification profile, which decides whether to vibrate, whether to play audio and
 * whether to play loud. Audio goes through the nested ILocalSound implementation while vibration
 * runs on its own task. The method awaits both, then logs whether the token was cancelled.
 * PlayFile passes raw audio bytes to the same implementation.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using SmartApp.State;
using Xamarin.Essentials;

namespace SmartApp.Common
{
    public class SoundPlayer
    {
        private readonly NotificationProfile profile;
        private readonly NotificationProfileSending profileSending;
        private readonly ILocalSound localSound;

        /// <summary>
        /// Platform playback contract; both methods receive the caller's cancellation token.
        /// </summary>
        public interface ILocalSound
        {
            Task PlaySound(string sound, CancellationToken cancellationToken, bool loud);
            Task PlayFile(byte[] audioFile, CancellationToken cancellationToken);
        }

        public SoundPlayer(NotificationProfile profile, NotificationProfileSending profileSending, ILocalSound localSound)
        {
            this.profile = profile;
            this.profileSending = profileSending;
            this.localSound = localSound;
        }

        public async Task PlaySound(string sound, NotificationMode.Mode mode, CancellationToken cancellationToken)
        {
            Logger.D("SOUNDPLAYER", $"PlaySound start: {sound}, {mode}");

            // "vibrate" ignores both profiles and the mode. It vibrates for 2000 ms and returns
            // without audio. A mode that is neither Receiver nor Sender matches no case and does
            // nothing.
            if(sound == "vibrate")
            {
                Vibration.Vibrate(duration: 2000);
                return;
            }

            switch (mode)
            {
                case NotificationMode.Mode.Receiver:

                    // The vibration task starts before the sound is awaited, so the two overlap.
                    // The task is null when the receiving profile turns vibration off.
                    var vibrationTask = profile.ShouldVibrate() ? Task.Run(async () =>
                    {
                        // When the token fires, the registration calls Vibration.Cancel. A
                        // cancelled Task.Delay throws TaskCanceledException, which surfaces where
                        // vibrationTask is awaited.
                        using (cancellationToken.Register(Vibration.Cancel))
                        {
                            if (sound == "bleep2" || sound == "responder_emergency")
                            {
                                // bleep2 pulses three times and responder_emergency eight times,
                                // one second apart.
                                var iterations = 3;
                                if (sound == "responder_emergency")
                                {
                                    iterations = 8;
                                }
                                for (var i = 0; i < iterations; ++i)
                                {
                                    Vibration.Vibrate();
                                    await Task.Delay(1000, cancellationToken);
                                }
                            }
                            else if (sound == "alarm_resolved")
                            {
                                Vibration.Vibrate(duration: 2000);
                            }
                            else
                            {
                                // Any other sound gets one default pulse, then a 700 ms delay
                                // before the task completes.
                                Vibration.Vibrate();
                                await Task.Delay(700, cancellationToken);
                            }
                        }
                    }) : null;

                    if (profile.ShouldPlaySound())
                    {
                        await localSound.PlaySound(sound, cancellationToken, profile.ShouldPlayLoud());
                    }

                    if (vibrationTask != null)
                    {
                        await vibrationTask;
                    }

                    // Reports only whether cancellation had been requested once both parts
                    // returned, not which part it cut short.
                    if(cancellationToken.IsCancellationRequested)
                    {
                        Logger.D("SOUNDPLAYER", $"PlaySound canceled: {sound}, {mode}");
                    }
                    else
                    {
                        Logger.D("SOUNDPLAYER", $"PlaySound stopped: {sound}, {mode}");
                    }

                    break;

                case NotificationMode.Mode.Sender:

                    // Same flow as Receiver, using the sending profile's patterns: ten one-second
                    // pulses for alarm_emergency and alarm_assistance_10, three for attention,
                    // 2000 ms for alarm_resolved, and otherwise one pulse followed by a 500 ms
                    // delay.
                    vibrationTask = profileSending.ShouldVibrate() ? Task.Run(async () =>
                    {
                        using (cancellationToken.Register(Vibration.Cancel))
                        {
                            if (sound == "alarm_emergency" || sound == "alarm_assistance_10")
                            {
                                for (var i = 0; i < 10; ++i)
                                {
                                    Vibration.Vibrate();
                                    await Task.Delay(1000, cancellationToken);
                                }
                            }
                            else if (sound == "attention")
                            {
                                for (var i = 0; i < 3; ++i)
                                {
                                    Vibration.Vibrate();
                                    await Task.Delay(1000, cancellationToken);
                                }
                            }
                            else if (sound == "alarm_resolved")
                            {
                                Vibration.Vibrate(duration: 2000);
                            }
                            else
                            {
                                Vibration.Vibrate();
                                await Task.Delay(500, cancellationToken);
                            }
                        }
                    }) : null;

                    if (profileSending.ShouldPlaySound())

                    {
                        await localSound.PlaySound(sound, cancellationToken, profileSending.ShouldPlayLoud());
                    }

                    if (vibrationTask != null)
                    {
                        await vibrationTask;
                    }

                    if (cancellationToken.IsCancellationRequested)
                    {
                        Logger.D("SOUNDPLAYER", $"PlaySound canceled: {sound}, {mode}");
                    }
                    else
                    {
                        Logger.D("SOUNDPLAYER", $"PlaySound stopped: {sound}, {mode}");
                    }

                    break;
            }
        }

        /// <summary>
        /// A missing token becomes CancellationToken.None, so that playback can't be cancelled.
        /// </summary>
        public async Task PlayFile(byte[] audioFile, CancellationToken? cancellationToken = null)
        {
            await localSound.PlayFile(audioFile, cancellationToken ?? CancellationToken.None);
        }
    }
}
