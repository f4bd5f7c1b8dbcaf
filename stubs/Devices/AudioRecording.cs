// Stand-in for the phone's microphone (AlarmRecording.ILocalAudioRecording): a recording lasts the
// asked time (or Length when set) and gives the bytes of the file at FilePath, by default a short
// generated WAV.
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using SmartApp.Logic;

namespace Devices
{
    public class AudioRecorder : AlarmRecording.ILocalAudioRecording
    {
        public string FilePath { get; set; }
        public TimeSpan? Length { get; set; }
        public int Recordings { get; private set; }

        public async Task<byte[]> Record(TimeSpan timeSpan, CancellationToken cancellationToken)
        {
            await Task.Delay(Length ?? timeSpan, cancellationToken);
            Recordings++;
            var bytes = FilePath != null ? File.ReadAllBytes(FilePath) : Wav();
            PlatformDevices.Log("microphone", $"recorded {bytes.Length} bytes");
            return bytes;
        }

        /// <summary>
        /// 0.1 s of an 8 kHz 8-bit mono tone.
        /// </summary>
        private static byte[] Wav()
        {
            const int rate = 8000, samples = 800;
            var stream = new MemoryStream();
            using (var w = new BinaryWriter(stream))
            {
                w.Write("RIFF".ToCharArray()); w.Write(36 + samples); w.Write("WAVEfmt ".ToCharArray());
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(rate); w.Write(rate); w.Write((short)1); w.Write((short)8);
                w.Write("data".ToCharArray()); w.Write(samples);
                for (var i = 0; i < samples; i++)
                {
                    w.Write((byte)(128 + 60 * Math.Sin(2 * Math.PI * 440 * i / rate)));
                }
            }
            return stream.ToArray();
        }
    }
}
