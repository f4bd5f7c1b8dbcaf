/*
 * Holds the current detection state plus the detector, the settings and a shared peak reading that
 * states receive through this context; SetState swaps which state gets the next reading.
 */
using SmartApp.Logic.FallReporter.Detector.States;
using SmartApp.Logic.FallReporter.Helper;
using SmartApp.Logic.FallReporter.Settings;

namespace SmartApp.Logic.FallReporter.Detector
{
    public class FallDetectorContext
    {
        public IFallDetectorState CurrentState { get; private set; }
        public FallDetector FallDetector { get; private set; }
        public FallDetectorSettings Settings { get; private set; }
        public AccelerometerPoint MaxPoint { get; set; }

        public FallDetectorContext(FallDetector detector, FallDetectorSettings settings)
        {
            Settings = settings;
            FallDetector = detector;
            // Settings and FallDetector are assigned first, so they are already set when the
            // initial state is handed this context.
            SetState(new SensingState(this));
        }

        public void SetState(IFallDetectorState newState)
        {
            CurrentState = newState;
        }
    }
}
