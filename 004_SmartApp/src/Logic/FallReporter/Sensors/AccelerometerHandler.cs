using System;
using Xamarin.Essentials;
using SmartApp.Logic.FallReporter.Sensors.Interfaces;

namespace SmartApp.Logic.FallReporter.Sensors
{
    /// <summary>
    /// Thin wrapper over the Xamarin.Essentials Accelerometer, which is process-wide static state.
    /// </summary>
    public class AccelerometerHandler : ISensorHandler, ISensorStarter, ISensorAccessor, ISensorStopper, ISensorRunningChecker
    {
        /// <summary>
        /// checks if the sensor is available, while trying to stop it so the power consumption is not increased.
        /// </summary>
        /// <returns>if the accelerometer is available or not.</returns>
        public bool IsAvailable()
        {
            try
            {
                // A start attempt at UI speed is the availability test; it throws
                // FeatureNotSupportedException on devices without the sensor.
                if (!IsRunning())
                    Accelerometer.Start(SensorSpeed.UI);
                return true;
            }
            catch (FeatureNotSupportedException fnsEx)
            {
                // Feature not supported on device
                System.Console.WriteLine(fnsEx);
                return false;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
                // Other error has occurred.
                return false;
            }
            finally
            {
                // Runs on every path, so after this check the accelerometer is always stopped,
                // even if it was already running before the call.
                if (IsRunning())
                    Accelerometer.Stop();
            }
        }

        /// <summary>
        /// Checks if the Accelerometer is running.
        /// </summary>
        public bool IsRunning()
        {
            return Accelerometer.IsMonitoring;
        }

        /// <summary>
        /// Does a check if the sensor is not running and isavailable, if that works the acceleromter is started.
        /// </summary>
        public void Start()
        {
            // IsAvailable leaves the sensor stopped, so it can be started again here at Game
            // speed.
            if (!IsRunning() && IsAvailable())
                Accelerometer.Start(SensorSpeed.Game);
        }

        /// <summary>
        /// Stops the sensor if it is running
        /// </summary>
        public void Stop()
        {
            if (IsRunning())
                Accelerometer.Stop();
        }

        /// <summary>
        /// This method adds an event to the sensor, which is getting triggered every change in the output of the sensor.
        /// </summary>
        /// <param name="ev"></param>
        public static void Setup(EventHandler<AccelerometerChangedEventArgs> ev)
        {
            // The instance only exists to run the constructor; the handler stays attached to the
            // static ReadingChanged event.
            new AccelerometerHandler(ev);
        }

        /// <summary>
        /// This method removes the override event handler from the sensor, which doesnt trigger the event anymore.
        /// </summary>
        /// <param name="ev"></param>
        public static void Remove(EventHandler<AccelerometerChangedEventArgs> ev)
        {
            // Only removes the handler and never stops the sensor, so monitoring continues after
            // Remove.
            UnsubscribeEvent(ev);
        }

        /// <summary>
        /// This private constructor starts the sensor and subscribes it to a event.
        /// </summary>
        /// <param name="ev">The event the sensor subscribes to</param>
        private AccelerometerHandler(EventHandler<AccelerometerChangedEventArgs> ev)
        {
            Start();
            SubscribeEvent(ev);
        }

        private void SubscribeEvent(EventHandler<AccelerometerChangedEventArgs> ev)
        {
            Accelerometer.ReadingChanged += ev;
        }

        private static void UnsubscribeEvent(EventHandler<AccelerometerChangedEventArgs> ev)
        {
            Accelerometer.ReadingChanged -= ev;
        }
    }
}
