using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Xunit;

namespace SmartApp.Tests
{
    [Collection("App")]
    public class AlarmJobTests
    {
        /// <summary>
        /// Screen lines end with the quoted label, so the quotes belong in these constants.
        /// </summary>
        const string IdleLeft = "\"Slide to request assistance\"", IdleRight = "\"Slide for an emergency alarm\"";

        /// <summary>Alice's last alarm on the server as "type state", or "" while it has none.</summary>
        static string Alarm(AppSession app)
        {
            // Server state is read under its own lock, as it is everywhere in these tests.
            lock (app.State)
            {
                var alarm = app.State.Alarms.LastOrDefault(a => a.ActorId == 1);
                return alarm == null ? "" : alarm.Type + " " + alarm.State;
            }
        }

        static void Settings(AppSession app, string json)
        {
            lock (app.State)
            {
                // Each value is cloned because a JsonNode has one parent, and the parsed value is
                // still attached to the parsed object. A JSON null stays null.
                foreach (var kv in JsonNode.Parse(json).AsObject())
                {
                    app.State.User("alice").Settings[kv.Key] = kv.Value?.DeepClone();
                }
            }
        }

        /// <summary>
        /// Idle means both sliders are back at their starting labels.
        /// </summary>
        static bool Idle(string screen) =>
            AppSession.Line(screen, "#SliderLeft").EndsWith(IdleLeft) && AppSession.Line(screen, "#SliderRight").EndsWith(IdleRight);

        /// <summary>Signs in as alice with these server settings (waiting until the app holds the one named), after a GPS fix.</summary>
        static AppSession SignedIn(string settings = "{}", string preference = null, string value = null)
        {
            var app = new AppSession();
            try
            {
                // These settings go to the server before login, so the app's first settings load
                // sees them.
                Settings(app, settings);
                app.Login("alice", "alice123");
                // The fix gives later alarms a location; the assistance test expects latitude
                // 52.1.
                app.Send("gps 52.1 5.12");
                app.WaitForOutput("[gps]");
                // The settings reach the app asynchronously, so the test waits until the named
                // preference holds the expected value.
                app.WaitUntil(() => preference == null || app.Preference(preference) == value);
                return app;
            }
            catch
            {
                // A failing setup still disposes the session before rethrowing.
                app.Dispose();
                throw;
            }
        }

        /// <summary>Signed in with a 15 s pre-alarm countdown.</summary>
        static AppSession WithCountdown() => SignedIn("{\"preAlarmValue\":1}", "pre_alarm_value", "1");

        [Fact]
        public void SlidingLeftRaisesAnAssistanceAlarmWithTheLastFixAndAlertsTheCircle()
        {
            using var app = SignedIn();
            app.Send("slide left");
            app.WaitForScreen(s => AppSession.Line(s, "#SliderLeft").EndsWith("\"Slide to end the assistance request\""));
            app.WaitUntil(() => Alarm(app) == "assistance active");
            lock (app.State)
            {
                var alarm = app.State.Alarms.Single();
                // This is the latitude of the fix sent in SignedIn.
                Assert.Equal(52.1, (double)alarm.Location["coordinates"]["lat"]);
                // Users 2 and 3 must each get an alert that names this alarm and its type.
                Assert.All(new[] { 2, 3 }, id => Assert.Contains(app.State.Alerts,
                    a => a.UserId == id && (long?)a.Alert["alarmId"] == alarm.Id && (string)a.Alert["alarmType"] == "assistance"));
            }
        }

        [Fact]
        public void CancellingThePreAlarmCountdownSendsNoAlarm()
        {
            using var app = WithCountdown();
            app.Send("slide left");
            // This is a prefix: it matches "Alarm in 15" down to "Alarm in 10", so the cancel
            // lands early in the countdown.
            app.WaitForScreen("dialog Progress \"Alarm in 1");
            app.Send("answer Cancel");
            app.WaitForScreen(s => !s.Contains("dialog Progress") && Idle(s));
            // An empty string means the server never received an alarm from the app.
            Assert.Equal("", Alarm(app));
        }

        [Fact]
        public void TheAlarmSoundFollowsTheAlarmTypeAndStopsWhenTheAlarmEnds()
        {
            using var app = WithCountdown();
            app.Send("slide left");
            // With the countdown set, the assistance sound starts during the countdown.
            app.WaitForOutput("[sound] alarm_assistance_10");
            app.Send("slide right");
            app.WaitForOutput("[sound] alarm_emergency");
            app.WaitForScreen(s => AppSession.Line(s, "#SliderRight").EndsWith("\"Slide to end the emergency alarm\""));
            // Cancelling the dialog ends the alarm. The emergency pattern stops and both sliders
            // return to idle.
            app.Send("answer Cancel");
            app.WaitForOutput("ALARMSOUND: PlayEmergencyPattern canceled");
            app.WaitForScreen(Idle);
        }

        [Fact]
        public void SlidingRightDuringAnAssistanceAlarmEscalatesIt()
        {
            using var app = SignedIn();
            app.Send("slide left");
            app.WaitUntil(() => Alarm(app) == "assistance active");
            app.Send("slide right");
            // During an emergency the left slider is disabled, and the right one may carry more
            // after its label.
            app.WaitForScreen(s => AppSession.Line(s, "#SliderLeft").EndsWith("disabled") && AppSession.Line(s, "#SliderRight").Contains("\"Slide to end the emergency alarm\""));
            app.WaitUntil(() => Alarm(app) == "emergency active");
            lock (app.State)
            {
                // Escalation updates the same alarm instead of adding a second one.
                Assert.Single(app.State.Alarms);
                Assert.Contains(app.State.Alerts, a => a.UserId == 2 && (string)a.Alert["alarmType"] == "emergency");
            }
        }

        [Fact]
        public void SlidingAgainResetsTheEmergencyAlarm()
        {
            using var app = SignedIn();
            app.Send("slide right");
            app.WaitUntil(() => Alarm(app) == "emergency active");
            app.WaitForScreen(s => AppSession.Line(s, "#SliderRight").EndsWith("\"Slide to end the emergency alarm\""));
            app.Send("slide right");
            app.WaitForScreen(Idle);
            // The server keeps the alarm after it ends, in state resolved.
            app.WaitUntil(() => Alarm(app) == "emergency resolved");
        }

        [Fact]
        public void TheHardwareKeyRaisesAnEmergencyAlarm()
        {
            using var app = SignedIn();
            app.Send("key");
            app.WaitUntil(() => Alarm(app) == "emergency active");
            app.WaitForScreen(s => AppSession.Line(s, "#SliderRight").EndsWith("\"Slide to end the emergency alarm\""));
        }

        [Fact]
        public void AnActiveAlarmUploadsTheRecordedChunks()
        {
            using var app = SignedIn();
            var clip = Path.Combine(app.DataFolder, "clip.bin");
            // The file holds 3000 bytes of (i * 7) mod 256, so any reordering or truncation
            // changes the upload.
            var bytes = Enumerable.Range(0, 3000).Select(i => (byte)(i * 7)).ToArray();
            File.WriteAllBytes(clip, bytes);
            app.Send("mic " + clip);
            app.Send("slide right");
            app.WaitUntil(() => { lock (app.State) return app.State.Alarms.Any(a => a.Clips.Count > 0); });
            lock (app.State)
            {
                // Clips[0] must equal the whole file, so all 3000 bytes arrive in the first clip.
                Assert.Equal(bytes, app.State.Alarms.Single().Clips[0]);
            }
        }

        [Fact]
        public void AnAlarmRaisedOfflineIsBufferedAndSentWhenTheNetworkReturns()
        {
            using var app = SignedIn();
            app.Send("net off");
            app.Send("slide right");
            app.WaitForScreen(s => AppSession.Line(s, "#SliderRight").EndsWith("\"Slide to end the emergency alarm\""));
            // While offline, the alarm waits in the buffer_messages preference.
            app.WaitUntil(() => app.Preference("buffer_messages").Contains("\"type\":\"alarm\""));
            Assert.Equal("", Alarm(app));

            app.Send("net on");
            app.WaitUntil(() => Alarm(app) == "emergency active");
            // Once the alarm is sent, it leaves the buffer.
            app.WaitUntil(() => !app.Preference("buffer_messages").Contains("\"type\":\"alarm\""));
        }

        [Fact]
        public void WithTheServerUnreachableAnEmergencyGoesBySmsToTheSettingsNumber()
        {
            // A hold-off of 0 sends the first SMS at once. The test waits until the number has
            // reached the app.
            using var app = SignedIn("{\"smsFallback\":true,\"smsNumber\":\"+31611111111\",\"smsSettings\":{\"smsSendHoldOffTimeSeconds\":0,\"smsSendIntervalSeconds\":60,\"smsMaxNrOfMessages\":3}}",
                "sms_fallback_phone_number", "+31611111111");
            app.Send("net off");
            app.Send("slide right");
            app.WaitForOutput("[sms] +31611111111: Emergency Active");
            // The alarm went only by SMS; the server has none.
            Assert.Equal("", Alarm(app));
        }
    }
}
