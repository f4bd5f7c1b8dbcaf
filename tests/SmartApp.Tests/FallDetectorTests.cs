using System.Threading;
using SmartApp.Common;
using SmartApp.Logic.FallReporter.Detector;
using Xamarin.Essentials;
using Xunit;

namespace SmartApp.Tests
{
    // The detector reads its settings through DI and Preferences and listens to the static Accelerometer.
    [Collection("App")]
    public class FallDetectorTests
    {
        // Samples go out at once, so the filters settle on each posture before any window closes.
        static void Feed(float x, float y, float z, int count)
        {
            for (int i = 0; i < count; i++)
            {
                Accelerometer.OnReading(x, y, z);
            }
        }

        // Runs the trace against a detector started the way FallReporter starts it; returns the falls it raised.
        // The free fall must outlast FreeFallTimeMilliseconds (20 ms) before the impact counts.
        static int Run(int freeFallSamples, int freeFallMilliseconds)
        {
            TestData.NewFolder();
            DI.Initialize(builder => { });
            var settings = DI.Get<Settings>();
            var times = settings.FallDetectorSettings;
            times.FreeFallTimeMilliseconds = 20;
            times.NoMoveTime = 0.1f;
            times.ValidationTime = 0.1f;
            settings.FallDetectorSettings = times;

            var falls = 0;
            var detector = new FallDetector();
            detector.FallDetected += (s, e) => falls++;
            detector.Initialize();
            try
            {
                Feed(0, 0, 1, 400);         // upright: sensing
                Feed(0, 0, 0.1f, freeFallSamples);
                Thread.Sleep(freeFallMilliseconds);
                Feed(0, 0, 5, 2);           // impact
                Feed(1, 0, 0, 1000);        // lying on the side, still: inactivity
                Thread.Sleep(120);
                Feed(1, 0, 0, 1000);        // still: validation
                Thread.Sleep(120);
                Feed(1, 0, 0, 1);
                return falls;
            }
            finally
            {
                detector.Terminate();
                Accelerometer.Stop();
            }
        }

        [Fact]
        public void FreeFallImpactAndStillnessReportOneFall()
        {
            Assert.Equal(1, Run(5, 30));
        }

        [Fact]
        public void WithoutAFreeFallOrWithOneShorterThanItsWindowThereIsNoFall()
        {
            Assert.Equal(0, Run(0, 0));
            Assert.Equal(0, Run(5, 0));
        }
    }
}
