/*
 * Adds distance-filter and interval setters to the stoppable tracker contract.
 */
namespace SmartApp.Common
{
    public interface ILocalLocationGpsTracker : ILocalLocationTracker
    {
        void SetDistanceFilter(double distance);
        void SetInterval(long interval);
    }
}
