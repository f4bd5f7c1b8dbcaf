/*
 * Start calls StartMotionActivityService on the injected service and returns the data manager it
 * produces, with one call per Start.
 */
using SmartApp.Model;

namespace SmartApp.Common
{
    public class MotionTracker
    {
        private readonly IMotionActivityService motionActivityService;

        public MotionTracker(IMotionActivityService motionActivityService)
        {
            this.motionActivityService = motionActivityService;
        }

        public ILocalMotionActivityDataManager Start()
        {
            return motionActivityService.StartMotionActivityService();
        }
    }
}
