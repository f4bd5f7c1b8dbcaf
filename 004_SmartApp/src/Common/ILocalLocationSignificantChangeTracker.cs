/*
 * Adds a setter for the power-based location mode to the GPS tracker contract.
 */
using SmartApp.Model.Enum;

namespace SmartApp.Common
{
    public interface ILocalLocationSignificantChangeTracker : ILocalLocationGpsTracker
    {
        void SetLocationMode(ELocationMode locationMode);
    }
}
