// Stand-in for Xamarin.Essentials.Accelerometer on this platform: readings are fed by the console (`accel FILE`) or a test.
using System;
using System.Numerics;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Keeps a monitoring flag and raises ReadingChanged only for readings fed through OnReading
    /// while monitoring; Start ignores the sensor speed and, unlike Xamarin.Essentials, never
    /// throws FeatureNotSupportedException.
    /// </summary>
    public static class Accelerometer
    {
        public static bool IsMonitoring { get; private set; }

        public static event EventHandler<AccelerometerChangedEventArgs> ReadingChanged;

        public static void Start(SensorSpeed sensorSpeed)
        {
            if (IsMonitoring)
            {
                throw new InvalidOperationException("Accelerometer has already been started.");
            }
            IsMonitoring = true;
        }

        public static void Stop() => IsMonitoring = false;

        /// <summary>Delivers one reading (in g) to the listeners while the sensor is monitoring.</summary>
        public static void OnReading(float x, float y, float z)
        {
            if (IsMonitoring)
            {
                ReadingChanged?.Invoke(null, new AccelerometerChangedEventArgs(new AccelerometerData(x, y, z)));
            }
        }
    }

    public enum SensorSpeed
    {
        Default,
        UI,
        Game,
        Fastest
    }

    public readonly struct AccelerometerData
    {
        public AccelerometerData(float x, float y, float z) => Acceleration = new Vector3(x, y, z);
        public Vector3 Acceleration { get; }
    }

    public class AccelerometerChangedEventArgs : EventArgs
    {
        public AccelerometerChangedEventArgs(AccelerometerData reading) => Reading = reading;
        public AccelerometerData Reading { get; }
    }

    public class FeatureNotSupportedException : NotSupportedException
    {
    }
}
