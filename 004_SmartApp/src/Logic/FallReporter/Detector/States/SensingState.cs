using SmartApp.Logic.FallReporter.Helper;

namespace SmartApp.Logic.FallReporter.Detector.States
{
    public class SensingState : IFallDetectorState
    {
        private FallDetectorContext _context;

        public SensingState(FallDetectorContext context)
        {
            _context = context;
        }

        //change the state to free fall when the SVM of the raw input drops below the free fall threshold
        public void NewInput(AccelerometerPoint raw, 
                             AccelerometerPoint lowPass, 
                             AccelerometerPoint highPass)
        {
            //store the lowPass to MaxPoint
            if (this.CalculateSVM(raw) < this._context.Settings.FreeFallThreshold)
            {
                // Stored before the state switch, so MaxPoint already holds the smoothed reading
                // when FreeFallState is built. A magnitude exactly equal to the threshold does not
                // trigger.
                this.SetPoint(lowPass);
                this._context.SetState(new FreeFallState(_context));
            }
        }

        //calculate the single vector magnitude SVM
        private float CalculateSVM(AccelerometerPoint accelerometerPoint)
        {
            // Works on the unfiltered axes, so any one raw reading below the threshold is enough.
            return DetectorHelper.CalculateSingleVectorMagnitude(
                accelerometerPoint.x,
                accelerometerPoint.y,
                accelerometerPoint.z
            );
        }

        private void SetPoint(AccelerometerPoint accelerometerPoint)
        {
            this._context.MaxPoint = accelerometerPoint;
        }
    }
}
