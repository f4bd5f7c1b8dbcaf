// Stand-in for the phone's VoIP service and Agora engine (ILocalVoip, ILocalAgoraRtcEngine):
// session calls are recorded; starting a session reports Connecting, then Connected, and stopping it
// reports Disconnected, as the engine does; the other party's join and leave come from a test or the console.
using System;
using System.Collections.Generic;
using SmartApp.State;

namespace Devices
{
    public class VoipService : ILocalVoip
    {
        public AgoraEngine Engine { get; } = new AgoraEngine();
        public List<string> Calls { get; } = new List<string>();

        public ILocalAgoraRtcEngine CreateInstance => Engine;

        // This platform reports no phone calls.
        public event EventHandler<CallInfoEventArgs> CallInfoChanged { add { } remove { } }

        public void StartAgoraSession(string handle, bool useSpeaker)
        {
            Record($"start {handle}{(useSpeaker ? " speaker" : "")}");
            Engine.SetStatus(Voip.VoipConnectionState.Connecting);
            Engine.SetStatus(Voip.VoipConnectionState.Connected);
        }

        public void StopAgoraSession(string handle)
        {
            Record($"stop {handle}");
            Engine.SetStatus(Voip.VoipConnectionState.Disconnected);
        }

        public void SetHoldAgoraSession(string handle, bool hold) => Record($"{(hold ? "hold" : "resume")} {handle}");

        private void Record(string call)
        {
            lock (Calls) Calls.Add(call);
            PlatformDevices.Log("voip", call);
        }
    }

    public class AgoraEngine : ILocalAgoraRtcEngine
    {
        public event EventHandler UserJoined;
        public event EventHandler UserOffline;
        public event EventHandler<Voip.VoipConnectionState> StatusChanged;

        public void Join() => UserJoined?.Invoke(this, EventArgs.Empty);

        public void Leave() => UserOffline?.Invoke(this, EventArgs.Empty);

        public void SetStatus(Voip.VoipConnectionState state) => StatusChanged?.Invoke(this, state);

        public int SetDefaultAudioRouteToSpeakerphone(bool defaultToSpeaker) => 0;

        public int JoinChannel(string channel) => 0;

        public int LeaveChannel() => 0;

        public int EnableLocalAudio(bool enabled) => 0;
    }
}
