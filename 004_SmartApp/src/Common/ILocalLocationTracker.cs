/*
 * Base tracker contract whose only operation is StopTracking.
 */
namespace SmartApp.Common
{
    public interface ILocalLocationTracker
    {
        void StopTracking();
    }
}
