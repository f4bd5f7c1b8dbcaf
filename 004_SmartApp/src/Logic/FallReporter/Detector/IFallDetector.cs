/*
 * Contract for a fall detector that is initialized and terminated and raises FallDetected.
 */
using System;
using System.Timers;
using SmartApp.Logic.FallReporter.Sensors.Interfaces;

namespace SmartApp.Logic.FallReporter.Detector
{
    #region Interface IFallDetector
    public interface IFallDetector
    {
        event EventHandler FallDetected;

        void Initialize();
        void Terminate();
    }
    #endregion
}
