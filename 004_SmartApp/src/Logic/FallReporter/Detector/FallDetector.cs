/*
 * Turns each accelerometer reading into a raw point plus per-axis high-pass and low-pass filtered
 * points, and hands all three to whichever state the detector context currently holds. Initialize
 * must run first: it builds the context from the configured settings and only then subscribes the
 * reading handler, so the handler never sees a null context. DetectFall raises FallDetected and
 * then detaches the handler, which ends the stream of readings into the states.
 */
using System;
using SmartApp.Common;
using SmartApp.Logic.FallReporter.Helper;
using SmartApp.Logic.FallReporter.Sensors;
using Xamarin.Essentials;

namespace SmartApp.Logic.FallReporter.Detector
{
    public class FallDetector : IFallDetector
    {
        private FallDetectorContext detectorContext;
        /// <summary>
        /// Six filters, one per axis and type, each keeping its own sample history; they live as
        /// long as this object, so that history carries over if Initialize is called again after
        /// Terminate.
        /// </summary>
        ButterWorth xHighPass = new ButterWorth(ButterWorth.FilterType.HighPass);
        ButterWorth yHighPass = new ButterWorth(ButterWorth.FilterType.HighPass);
        ButterWorth zHighPass = new ButterWorth(ButterWorth.FilterType.HighPass);
        ButterWorth xLowPass = new ButterWorth(ButterWorth.FilterType.LowPass);
        ButterWorth yLowPass = new ButterWorth(ButterWorth.FilterType.LowPass);
        ButterWorth zLowPass = new ButterWorth(ButterWorth.FilterType.LowPass);


        public event EventHandler FallDetected;

        /// <summary>
        /// This method initializes the sensors and detectors;
        /// </summary>
        public void Initialize()
        {
            var settings = DI.Get<Common.Settings>().FallDetectorSettings;

            detectorContext = new FallDetectorContext(this, settings);
            AccelerometerHandler.Setup(Accelerometer_Changed);
        }

        /// <summary>
        /// This method can perform actions when the fall is accepted
        /// </summary>
        public void DetectFall()
        {
            FallDetected?.Invoke(this, new EventArgs());
            Terminate();
        }

        /// <summary>
        /// This method removes the accelerometer
        /// </summary>
        public void Terminate()
        {
            // Only detaches this handler; AccelerometerHandler.Remove unsubscribes the event and
            // does not stop the sensor itself.
            AccelerometerHandler.Remove(Accelerometer_Changed);
        }

        /// <summary>
        /// This method calculates the filtered points for the detector context
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Accelerometer_Changed(object sender, AccelerometerChangedEventArgs e)
        {
            var accPoint = new AccelerometerPoint(e.Reading.Acceleration.X, e.Reading.Acceleration.Y, e.Reading.Acceleration.Z);
            var highPassFilteredPoint = new AccelerometerPoint((float)xHighPass.process(accPoint.x), (float)yHighPass.process(accPoint.y), (float)zHighPass.process(accPoint.z));
            var lowPassFilteredPoint = new AccelerometerPoint((float)xLowPass.process(accPoint.x), (float)yLowPass.process(accPoint.y), (float)zLowPass.process(accPoint.z));
            detectorContext.CurrentState.NewInput(accPoint, lowPassFilteredPoint, highPassFilteredPoint);
        }
    }
}
