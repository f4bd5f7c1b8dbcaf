/*
 * Contract that supplies the update interval rate as an int.
 */
namespace SmartApp.Common
{
    public interface IUpdateInterval
    {
        int GetUpdateIntervalRate();
    }
}
