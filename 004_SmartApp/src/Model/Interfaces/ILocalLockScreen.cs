/*
 * Contract that toggles a proximity wake lock and shows a lock screen by id.
 */
namespace SmartApp.Model.Interfaces
{
    public interface ILocalLockScreen
    {
        bool EnableProximityWakeLock();
        bool DisableProximityWakeLock();
        void ShowLockScreen(long id);
    }
}
