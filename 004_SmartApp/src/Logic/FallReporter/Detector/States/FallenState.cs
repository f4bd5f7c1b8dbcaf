/*
 * Final detector state: its constructor reports the fall once through the context's
 * FallDetector.DetectFall, and all later accelerometer input is ignored.
 */
using SmartApp.Logic.FallReporter.Helper;

namespace SmartApp.Logic.FallReporter.Detector.States
{
    class FallenState : IFallDetectorState
    {
        private FallDetectorContext _context;

        public FallenState(FallDetectorContext context)
        {
            _context = context;

            _context.FallDetector.DetectFall();
        }

        public void NewInput(AccelerometerPoint raw, AccelerometerPoint lowPass, AccelerometerPoint highPass)
        {

        }
    }
}
