using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json.Nodes;
using SmartApp.Server;
using Xunit;

namespace SmartApp.Tests
{
    [Collection("App")]
    public class BackgroundJobTests
    {
        /// <summary>
        /// The lambda may also write, for example when setting values, because an assignment yields
        /// a value and fits Func.
        /// </summary>
        static T Read<T>(AppSession app, Func<ServerState, T> read)
        {
            lock (app.State)
            {
                return read(app.State);
            }
        }

        /// <summary>
        /// The double? cast gives null while the user has no location, instead of throwing.
        /// </summary>
        static double? Lat(AppSession app, string user) => Read(app, s => (double?)s.User(user).Location?["coordinates"]?["lat"]);

        static string Trace(AppSession app, string name, string text)
        {
            var file = Path.Combine(app.DataFolder, name);
            File.WriteAllText(file, text);
            return file;
        }

        /// <summary>
        /// Each sample goes on its own line, for example Repeat("0 0 1", 2) gives "0 0 1\n0 0 1\n".
        /// </summary>
        static string Repeat(string sample, int count) => string.Concat(Enumerable.Repeat(sample + "\n", count));

        [Fact]
        public void LocationAndBatteryReachTheServerTheCircleSeesThemAndTheForegroundResendsAtTheSetInterval()
        {
            using var app = new AppSession();
            // The interval is set on the server before login, so the loaded settings carry 1 s.
            Read(app, s => s.User("alice").Settings["locationDetectorSettings"]["updateInterval"] = 1);
            app.Login("alice", "alice123");
            app.Send("battery 42");
            app.Send("gps 52.2 5.2");
            app.WaitUntil(() => Lat(app, "alice") == 52.2);
            // The app sends 42 percent, and the server stores it as the fraction 0.42.
            Assert.Equal(0.42, Read(app, s => s.User("alice").BatteryLevel));
            // Alice is user 1, and bob sees her in his alarm circle.
            var alice = app.Api("bob", HttpMethod.Get, "/api/alarmcircles/current")["responderUsers"].AsArray().Single(u => (int)u["id"] == 1);
            Assert.Equal(5.2, (double)alice["location"]["coordinates"]["lng"]);

            // Back in the foreground the tracking starts again with the loaded interval (1 s) and resends the last fix.
            app.Send("state background");
            app.Send("state foreground");
            var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            // The timestamp must pass now + 2, so updates must keep coming after the return to the
            // foreground.
            app.WaitUntil(() => Read(app, s => s.User("alice").LastUpdateTimestamp) >= now + 2);
        }

        [Fact]
        public void ANewSettingsHashReloadsTheSettingsAndThePagesShowThem()
        {
            using var app = new AppSession();
            app.Login("alice", "alice123");
            Read(app, s =>
            {
                // These are changed after login, so the app shows them only after it reloads its
                // settings.
                s.User("alice").Settings["preAlarmValue"] = 2;
                return s.User("alice").Settings["isSuspended"] = true;
            });
            app.Send("gps 52.2 5.2");
            app.WaitForScreen("page: SuspendedPage");
            app.Send("tap ResumeButton");
            app.WaitForScreen("page: RootPage");
            app.Send("tap hamburger");
            // preAlarmValue 2 shows as 30 seconds, so each step is 15 s.
            app.WaitForScreen(s => s.Contains("page: RootPage > MenuPage") && s.Contains("\"30 seconds\""));
            // Resuming cleared the suspension on the server too.
            Assert.False(Read(app, s => (bool)s.User("alice").Settings["isSuspended"]));
        }

        [Fact]
        public void TheStoredPushTokenGoesToTheServerAtStartAndTheReturnedJwtIsUsedFromThenOn()
        {
            using var app = new AppSession();
            app.Login("alice", "alice123");
            // Tokens maps each JWT to its user id; alice is 1.
            var first = Read(app, s => s.Tokens.Single(t => t.Value == 1).Key);
            Assert.StartsWith("headless:", Read(app, s => s.User("alice").DeviceToken));

            app.Restart();
            // After the restart the old JWT is gone and alice holds a new one.
            app.WaitUntil(() => Read(app, s => !s.Tokens.ContainsKey(first) && s.Tokens.ContainsValue(1)));
            app.WaitForScreen("page: RootPage");
            app.Send("gps 52.5 5.5");
            app.WaitUntil(() => Lat(app, "alice") == 52.5);
            // The app stays signed in, so the new JWT is accepted.
            Assert.Contains("page: RootPage", app.Screen);
        }

        [Fact]
        public void AFallRaisesTheManDownPreAlarmThenAManDownAlarmAndATraceWithoutAFallRaisesNothing()
        {
            using var app = new AppSession();
            app.Login("alice", "alice123");
            app.WaitForOutput("[fall service] started");
            app.Send("gps 52.2 5.2");

            // Upright, a jolt, lying still: no free fall before it.
            app.Send("accel " + Trace(app, "jolt.txt", Repeat("0 0 1", 400) + Repeat("0 0 5", 2) + Repeat("1 0 0", 1000)));
            app.Send("gps 52.21 5.21");
            // Waiting for this later fix gives the trace time to be processed before checking that
            // no dialog appeared.
            app.WaitForOutput("[gps] 52.21");
            Assert.DoesNotContain("dialog Progress", app.Output);

            // Upright, free fall past its 200 ms window, impact, then still on the side past the 1 s no-move and validation times.
            var fall = Repeat("0 0 1", 400) + Repeat("0 0 0.1", 5) + "wait 250\n" + Repeat("0 0 5", 2)
                + Repeat("1 0 0", 1000) + "wait 1100\n" + Repeat("1 0 0", 1000) + "wait 1100\n" + Repeat("1 0 0", 1);
            app.Send("accel " + Trace(app, "fall.txt", fall));
            app.WaitForScreen("dialog Progress \"Alarm in 15 seconds\"");
            // During the pre-alarm nothing has reached the server yet.
            Assert.Empty(Read(app, s => s.Alarms.Where(a => a.ActorId == 1).ToList()));

            // The man-down pre-alarm has no shorter value than 15 s.
            app.WaitUntil(() => Read(app, s => s.ActiveAlarm(1)?.Type) == "manDown");
        }

        [Fact]
        public void AlertsAndTheOwnAlarmNotYetSentSurviveARestartAndTheAlarmIsSentThen()
        {
            using var app = new AppSession();
            app.Login("alice", "alice123");
            app.Send("gps 52.2 5.2");
            app.Send("net off");
            app.Send("slide right");
            app.WaitForScreen("\"Slide to end the emergency alarm\"");
            // The alerts are saved 5 s after their last change.
            app.WaitUntil(() => app.Preference("alerts").Contains("\"outgoing\":true"));
            // The app is offline, so the server has no alarm yet.
            Assert.Null(Read(app, s => s.ActiveAlarm(1)));

            app.Restart();
            app.WaitForScreen("\"Slide to end the emergency alarm\"");
            app.WaitUntil(() => Read(app, s => s.ActiveAlarm(1)?.Type) == "emergency");
            // next_screen cycles through the home tabs in this order.
            foreach (var page in new[] { "FriendsPage", "ObserverPage", "InboxPage" })
            {
                app.Send("tap next_screen");
                app.WaitForScreen("HomePage > " + page);
            }
            // The own alarm's alert exists only in the app; the server keeps no alert of it for its actor.
            app.WaitForScreen(s => s.Contains("\"Welcome\"") && s.Contains("\"Emergency alarm\""));
            Assert.DoesNotContain(Read(app, s => s.Alerts), a => a.UserId == 1 && (string)a.Alert["type"] == "alarm");
            Assert.Single(Read(app, s => s.Alarms.Where(a => a.ActorId == 1).ToList()));
        }

        [Fact]
        public void WithATrackingUserTheStartAndLocationEventsAreCounted()
        {
            using var app = new AppSession();
            app.Login("alice", "alice123");
            // The debug page is reached by tapping the version on the About page and answering the
            // password prompt.
            void OpenDebugPage()
            {
                app.Send("tap hamburger");
                app.WaitForScreen("MenuPage");
                app.Send("tap Help");
                app.WaitForScreen("AboutPage");
                app.Send("tap Version 1.0.0 (52)");
                app.WaitForScreen("dialog Prompt");
                app.Send("answer DEBUG_PASSWORD_PLACEHOLDER");
                app.WaitForScreen("page: RootPage > DebugPage");
            }
            OpenDebugPage();
            // The event count starts at 0 before a tracking user is set.
            Assert.Contains("\"Send 0 events\"", app.Screen);
            app.Send("tap setTrackingUser");
            app.WaitForScreen("dialog Prompt");
            app.Send("answer tester");
            app.WaitForScreen("/ tester\"");

            // After the restart, tracking logs a fresh start event.
            app.Restart();
            app.WaitForScreen("page: RootPage");
            app.Send("state background");
            // The test waits until the tracker stops, so the fix arrives while the app is in the
            // background.
            app.WaitForOutput("TRACKER: Stopping GPS tracker");
            app.Send("gps 52.3 5.3");
            app.WaitUntil(() => Lat(app, "alice") == 52.3);
            app.Send("state foreground");
            OpenDebugPage();
            // At least the start and the location.
            var count = System.Text.RegularExpressions.Regex.Match(AppSession.Line(app.Screen, "#sendTrackingEvents"), "Send (\\d+) events");
            Assert.True(int.Parse(count.Groups[1].Value) >= 2, count.Value);
        }
    }
}
