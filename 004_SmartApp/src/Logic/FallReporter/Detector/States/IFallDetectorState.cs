/*
 * State contract that receives accelerometer input as raw, low-pass and xyz high-pass points.
 */
using SmartApp.Logic.FallReporter.Helper;

namespace SmartApp.Logic.FallReporter.Detector.States
{
    public interface IFallDetectorState
    {
        void NewInput(AccelerometerPoint raw, AccelerometerPoint lowPass, AccelerometerPoint xyzHighPass);
    }
}
