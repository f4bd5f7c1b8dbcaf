namespace SmartApp.Model
{
    /// <summary>
    /// The settings for a specific HW key
    /// </summary>
    public class HwKeySettings
    {
        /// <summary>
        /// Communicates if the HW key is enabled, and should listen for button presses
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// The identifier of the HW button.
        /// 0x74: VolumeDown button
        /// 0x73: VOulumeUp button
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// The time the button should be pressed before an alarm is triggered.
        /// </summary>
        public int PressDuration { get; set; }

    }
}
