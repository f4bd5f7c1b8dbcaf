/*
 * Follows a suspected free fall, timed by a stopwatch started at construction. Each raw sample's
 * magnitude from DetectorHelper.CalculateSingleVectorMagnitude is compared with FreeFallThreshold
 * to choose the next state.
 */
using SmartApp.Logic.FallReporter.Helper;
using System;
using System.Diagnostics;

namespace SmartApp.Logic.FallReporter.Detector.States
{
    public class FreeFallState : IFallDetectorState
    {
        private FallDetectorContext _context;
        private Stopwatch stopwatch = new Stopwatch();

        public FreeFallState(FallDetectorContext context)
        {
            _context = context;

            stopwatch.Start();
        }

        public void NewInput(AccelerometerPoint raw, AccelerometerPoint lowPass, AccelerometerPoint highPass)
        {
            var svm = CalculateSVM(raw);

            // Within the first FreeFallTimeMilliseconds, a sample above the threshold is not taken
            // as a fall, and detection returns to SensingState.
            if (stopwatch.ElapsedMilliseconds < _context.Settings.FreeFallTimeMilliseconds)
            {
                if (svm > _context.Settings.FreeFallThreshold)
                {
                    _context.SetState(new SensingState(_context));
                    stopwatch.Stop();
                }
            }
            else
            { 
                if (svm > _context.Settings.FreeFallThreshold)
                {
                    _context.SetState(new ImpactState(_context));
                    stopwatch.Stop();
                }
                else if (stopwatch.Elapsed > TimeSpan.FromSeconds(90))
                {
                    _context.SetState(new SensingState(_context));
                    stopwatch.Stop();
                }
            }
        }

        private float CalculateSVM(AccelerometerPoint accelerometerPoint)
        {
            return DetectorHelper.CalculateSingleVectorMagnitude(accelerometerPoint.x, accelerometerPoint.y, accelerometerPoint.z);
        }
    }
}
