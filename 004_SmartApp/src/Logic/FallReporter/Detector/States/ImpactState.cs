/*
 * Looks for an impact using the magnitude of each high-pass sample. Within
 * ImpactTimewindowMilliseconds of entering this state, a sample above ImpactThreshold moves
 * detection to InactivityState. Once the window has passed, the next sample returns detection to
 * SensingState.
 */
using SmartApp.Logic.FallReporter.Helper;
using System.Diagnostics;

namespace SmartApp.Logic.FallReporter.Detector.States
{
    public class ImpactState : IFallDetectorState
    {
        private FallDetectorContext _context;
        private Stopwatch stopwatch = new Stopwatch();


        public ImpactState(FallDetectorContext context)
        {
            _context = context;
            stopwatch.Reset();
            stopwatch.Start();
        }

        public void NewInput(AccelerometerPoint raw, AccelerometerPoint lowPass, AccelerometerPoint highPass)
        {
            var svm = CalculateSVM(highPass);

            if (stopwatch.ElapsedMilliseconds < _context.Settings.ImpactTimewindowMilliseconds)
            {
                if (svm > _context.Settings.ImpactThreshold)
                {
                    _context.SetState(new InactivityState(_context));
                    stopwatch.Stop();
                }
            }
            else
            {
                _context.SetState(new SensingState(_context));
                stopwatch.Stop();
            }
        }

        private float CalculateSVM(AccelerometerPoint accelerometerPoint)
        {
            return DetectorHelper.CalculateSingleVectorMagnitude(accelerometerPoint.x, accelerometerPoint.y, accelerometerPoint.z);
        }
    }
}
