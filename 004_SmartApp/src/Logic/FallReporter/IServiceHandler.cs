/*
 * Contract with start and stop operations for a service.
 */
namespace SmartApp.Logic.FallReporter
{
    public interface IServiceHandler
    {
        void StartService();
        void StopService();
    }
}
