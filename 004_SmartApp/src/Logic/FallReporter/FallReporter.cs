/*
 * Wraps a FallDetector and re-raises its detected fall as FallAccepted, after logging it and
 * tearing down both the sensor handler and its own subscription; to detect again, Initialize must
 * be called anew.
 */
using System;
using SmartApp.Common;
using SmartApp.Logic.FallReporter.Detector;

namespace SmartApp.Logic.FallReporter
{
    public class FallReporter
    {
        public event EventHandler FallAccepted;
        private readonly IFallDetector Detector;

        public FallReporter()
        {
            this.Detector = new FallDetector();
        }

        /// <summary>
        /// This starts the detection variables, and starts the sensors needed.
        /// </summary>
        public void Initialize()
        {
            Detector.Initialize();
            // Subscribing follows Detector.Initialize; calling Initialize twice without Terminate
            // adds a second subscription, so each fall would be reported twice.
            SubsctibeToEvents();
        }

        /// <summary>
        /// This terminates the detection variables, and stops the sensors.
        /// </summary>
        public void Terminate()
        {
            Detector.Terminate();
            UnsubscribeFromEvents();
        }

        private void SubsctibeToEvents()
        {
            Detector.FallDetected += Detector_Accepted;
        }

        private void UnsubscribeFromEvents()
        {
            Detector.FallDetected -= Detector_Accepted;
        }

        private void Detector_Accepted(object sender, EventArgs e)
        {
            Logger.D("FALL_DETECTION", "Detected");
            // Stops before notifying, so FallAccepted listeners run with detection already off.
            Terminate();
            FallAccepted?.Invoke(this, e);
        }
    }
}
