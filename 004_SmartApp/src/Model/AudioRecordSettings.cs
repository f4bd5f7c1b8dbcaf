namespace SmartApp.Model
{
    /// <summary>
    /// Both values are in seconds.
    /// </summary>
    public class AudioRecordSettings
    {
        /// <summary>
        /// Should a new audio record be made each X second.
        /// </summary>
        public int AudioRecordInterval;

        /// <summary>
        /// The maximum duration of the audio record in seconds
        /// </summary>
        public int MaximunAudioRecordDuration;
    }
}
