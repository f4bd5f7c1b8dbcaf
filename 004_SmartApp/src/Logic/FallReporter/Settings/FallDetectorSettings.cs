/*
 * Holds the thresholds, times and angle difference the detector states read through their context;
 * FallDetector takes it from the settings resolved at Initialize, and nothing here validates
 * values or sets defaults.
 */
namespace SmartApp.Logic.FallReporter.Settings
{
    public class FallDetectorSettings
    {
        public float FreeFallThreshold { get; set; }
        public float FreeFallTimeMilliseconds { get; set; }
        public float ImpactThreshold { get; set; }
        public float ImpactTimewindowMilliseconds { get; set; }
        public float NoMoveThreshold { get; set; }
        public float NoMoveTime { get; set; }
        public int AngleDifference { get; set; }
        public float ValidationThreshold { get; set; }
        public float ValidationTime { get; set; }
    }
}
