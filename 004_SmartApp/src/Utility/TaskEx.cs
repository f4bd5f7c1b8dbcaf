/*
 * Extension that hands back the given task unchanged.
 */
using System.Threading.Tasks;

namespace SmartApp.Utility {
    public static class TaskEx {
        public static Task FailFastOnException(this Task task) {
            return task;
        }
    }
}
