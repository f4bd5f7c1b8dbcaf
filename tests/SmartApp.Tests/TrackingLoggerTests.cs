using TrackingTest.Shared;
using TrackingTest.Shared.Events;
using Xunit;

namespace SmartApp.Tests
{
    [Collection("App")]
    public class TrackingLoggerTests
    {
        [Fact]
        public void EventsAreKeptOnlyWhileATrackingUserIsSet()
        {
            // A fresh folder so earlier runs' events do not count.
            TestData.NewFolder();
            // With no tracking user set, logged events are dropped.
            TrackingLogger.User = "";
            var before = TrackingLogger.Count;
            TrackingLogger.Log(new DebugEvent());
            Assert.Equal(before, TrackingLogger.Count);

            TrackingLogger.User = "tracker";
            TrackingLogger.Log(new DebugEvent());
            Assert.Equal(before + 1, TrackingLogger.Count);
            // Cleared so other tests in the collection log nothing.
            TrackingLogger.User = "";
        }

        [Fact]
        public void TheStoreIsTrimmedByAHundredPastItsCap()
        {
            TestData.NewFolder();
            TrackingLogger.User = "tracker";
            // Filled to 1501 events. The next one makes 1502, which the store cuts by 100 to 1402.
            while (TrackingLogger.Count < 1501)
            {
                TrackingLogger.Log(new DebugEvent());
            }
            TrackingLogger.Log(new DebugEvent());
            Assert.Equal(1402, TrackingLogger.Count);
            TrackingLogger.User = "";
        }
    }
}
