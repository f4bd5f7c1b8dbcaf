// Stand-in for the phone's speaker (SoundPlayer.ILocalSound): each sound or file played is kept
// with its time and written to the console; it lasts Duration or until cancelled.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using SmartApp.Common;

namespace Devices
{
    public class SoundDevice : SoundPlayer.ILocalSound
    {
        public TimeSpan Duration { get; set; } = TimeSpan.FromMilliseconds(200);
        public List<(DateTime Time, string Sound, bool Loud, int Bytes)> Played { get; } = new List<(DateTime, string, bool, int)>();

        public Task PlaySound(string sound, CancellationToken cancellationToken, bool loud) => Play(sound, loud, 0, cancellationToken);

        public Task PlayFile(byte[] audioFile, CancellationToken cancellationToken) => Play(null, false, audioFile.Length, cancellationToken);

        private async Task Play(string sound, bool loud, int bytes, CancellationToken cancellationToken)
        {
            lock (Played) Played.Add((DateTime.UtcNow, sound, loud, bytes));
            PlatformDevices.Log("sound", sound != null ? $"{sound}{(loud ? " (loud)" : "")}" : $"file of {bytes} bytes");
            // A stopped sound ends quietly, as the platform player does.
            await Task.Delay(Duration, cancellationToken).ContinueWith(_ => { });
        }
    }
}
