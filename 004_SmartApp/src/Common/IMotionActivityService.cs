/*
 * Contract that starts the motion activity service and returns its data manager.
 */
namespace SmartApp.Common
{
    public interface IMotionActivityService
    {
        ILocalMotionActivityDataManager StartMotionActivityService();
    }
}
