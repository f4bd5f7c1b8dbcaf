/*
 * Checks for stillness after an impact. For NoMoveTime seconds it sums the absolute magnitude of
 * each high-pass sample, then it compares the average and the tilt change against the settings. It
 * moves to ValidationState only when the device was still and its tilt changed.
 */
using SmartApp.Logic.FallReporter.Helper;
using System;
using System.Diagnostics;

namespace SmartApp.Logic.FallReporter.Detector.States
{
    class InactivityState : IFallDetectorState
    {
        private int Count;
        private float totalAcceleration;
        private FallDetectorContext _context;
        private Stopwatch stopwatch = new Stopwatch();

        public InactivityState(FallDetectorContext context)
        {
            _context = context;
            stopwatch.Reset();
            stopwatch.Start();
            totalAcceleration = 0;
            Count = 0;
        }

        public void NewInput(AccelerometerPoint raw, AccelerometerPoint lowPass, AccelerometerPoint highPass)
        {
            Count++;
            var svm = Math.Abs(CalculateSVM(highPass));
            totalAcceleration = totalAcceleration + svm;

            if (stopwatch.Elapsed > TimeSpan.FromSeconds(_context.Settings.NoMoveTime))
            {
                stopwatch.Stop();

                // Count is at least 1 here because it is incremented first. For example, samples
                // of 0.1, 0.2 and 0.3 average 0.2, which is then compared with NoMoveThreshold.
                var totalAverage = totalAcceleration / Count;
                var tiltAngle = CalculateTiltAngleValue(lowPass);

                if (totalAverage < _context.Settings.NoMoveThreshold && tiltAngle > _context.Settings.AngleDifference)
                {
                    _context.SetState(new ValidationState(_context));
                }
                else
                {
                    _context.SetState(new SensingState(_context));
                }
            }
        }

        private float CalculateSVM(AccelerometerPoint accelerometerPoint)
        {
            return DetectorHelper.CalculateSingleVectorMagnitude(accelerometerPoint.x, accelerometerPoint.y, accelerometerPoint.z);
        }

        /// <summary>
        /// The tilt change is measured between the context's MaxPoint and the current low-pass
        /// sample, as an absolute difference.
        /// </summary>
        private float CalculateTiltAngleValue(AccelerometerPoint accelerometerPoint)
        {
            var initialValue = DetectorHelper.TiltAngle(_context.MaxPoint.x, _context.MaxPoint.y, _context.MaxPoint.z);
            var delta = DetectorHelper.TiltAngle(accelerometerPoint.x, accelerometerPoint.y, accelerometerPoint.z);

            return Math.Abs(initialValue - delta);
        }
    }
}
