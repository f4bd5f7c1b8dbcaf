/*
 * Final check before a fall is reported. For ValidationTime seconds it averages the absolute
 * high-pass magnitude of every sample. A low average moves detection to FallenState, and any other
 * result returns it to SensingState.
 */
using SmartApp.Logic.FallReporter.Helper;
using System;
using System.Diagnostics;

namespace SmartApp.Logic.FallReporter.Detector.States
{
    class ValidationState : IFallDetectorState
    {
        private FallDetectorContext _context;

        private int Count;
        private float totalAcceleration;
        private Stopwatch stopwatch = new Stopwatch();

        public ValidationState(FallDetectorContext context)
        {
            _context = context;
            totalAcceleration = 0;
            Count = 0;

            stopwatch.Reset();
            stopwatch.Start();
        }

        public void NewInput(AccelerometerPoint raw, AccelerometerPoint lowPass, AccelerometerPoint highPass)
        { 
            Count++;
            var svm = Math.Abs(CalculateSVM(highPass));
            totalAcceleration = totalAcceleration + svm;

            if (stopwatch.Elapsed > TimeSpan.FromSeconds(_context.Settings.ValidationTime))
            {
                stopwatch.Stop();

                // Count is at least 1 here. For example, two samples of 0.2 and 0.4 average 0.3,
                // which must be below ValidationThreshold to report the fall.
                var totalAverage = totalAcceleration / Count;

                if (totalAverage < _context.Settings.ValidationThreshold)
                {
                    _context.SetState(new FallenState(_context));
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
    }
}
