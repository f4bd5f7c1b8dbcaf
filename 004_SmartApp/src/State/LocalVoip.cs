/*
 * Voice call contracts. CallInfo holds a call's uuid, handle and status flags. ILocalVoip starts,
 * stops and holds Agora sessions by handle and raises CallInfoChanged. ILocalAgoraRtcEngine covers
 * joining and leaving channels, local audio and speaker routing, and returns int results.
 */
namespace SmartApp.State
{
    #region Common interfaces
    /// <summary>
    /// A struct with public fields, so every assignment or argument passes a separate copy.
    /// </summary>
    public struct CallInfo
    {
        public string uuid;
        public string handle;
        public bool HasConnected;
        public bool HasEnded;
        public bool OnHold;
        public bool OutGoing;
        public bool isVoipCall;
    }

    public interface ILocalVoip
    {
        /// <summary>
        /// Accessor to the native Agora Engine instance.
        /// </summary>
        ILocalAgoraRtcEngine CreateInstance { get; }

        void StartAgoraSession(string handle, bool useSpeaker);

        void StopAgoraSession(string handle);

        void SetHoldAgoraSession(string handle, bool hold);

        event System.EventHandler<CallInfoEventArgs> CallInfoChanged;
    }

    public interface ILocalAgoraRtcEngine
    {
        event System.EventHandler UserJoined;
        event System.EventHandler UserOffline;
        event System.EventHandler<Voip.VoipConnectionState> StatusChanged;

        int SetDefaultAudioRouteToSpeakerphone(bool defaultToSpeaker);

        int JoinChannel(string channel);

        int LeaveChannel();

        int EnableLocalAudio(bool enabled);
    }
    #endregion
}
