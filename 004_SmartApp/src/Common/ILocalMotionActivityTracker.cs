/*
 * Minimal motion activity tracker contract whose only operation is StopTracking.
 */
namespace SmartApp.Common
{ 
    public interface ILocalMotionActivityTracker
    {
        void StopTracking();
    }
}
