using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Xunit;

namespace SmartApp.Tests
{
    // The menu, permission, about and debug jobs, each acted out on the console screen against the server.
    [Collection("App")]
    public class MenuJobTests
    {
        /// <summary>
        /// The value is cloned under the lock, so the caller reads a copy that server threads
        /// cannot change.
        /// </summary>
        static JsonNode Setting(AppSession app, string user, string key)
        {
            lock (app.State)
            {
                // Null when the key is missing.
                return app.State.User(user).Settings[key]?.DeepClone();
            }
        }

        /// <summary>
        /// Compared as text, so "true" matches a boolean node.
        /// </summary>
        static void WaitForSetting(AppSession app, string user, string key, string value) =>
            app.WaitUntil(() => Setting(app, user, key)?.ToString() == value);

        static void OpenMenu(AppSession app, string user, string password)
        {
            app.Login(user, password);
            app.Send("tap hamburger");
            app.WaitForScreen("page: RootPage > MenuPage");
        }

        /// <summary>
        /// The dialog is awaited first, so the answer is never sent before it shows.
        /// </summary>
        static void Answer(AppSession app, string dialog, string answer)
        {
            app.WaitForScreen(dialog);
            app.Send("answer " + answer);
        }

        /// <summary>Help, then a tap on the version with the debug password that AboutPage holds.</summary>
        static void OpenDebugPage(AppSession app)
        {
            app.Send("tap hamburger");
            app.WaitForScreen("page: RootPage > MenuPage");
            app.Send("tap Help");
            TapVersion(app, "DEBUG_PASSWORD_PLACEHOLDER");
            app.WaitForScreen("page: RootPage > DebugPage");
        }

        static void TapVersion(AppSession app, string password)
        {
            // The tap must name the label's exact text, which is its first quoted part.
            var version = app.WaitForScreen("Label \"Version ").Split('\n').First(l => l.Contains("Label \"Version ")).Split('"')[1];
            app.Send("tap " + version);
            Answer(app, "dialog Prompt", password);
            // Waiting for the prompt to close keeps later waits off the old screen.
            app.WaitForScreen(s => !s.Contains("dialog Prompt"));
        }

        [Fact]
        public void MenuTogglesChangeTheServersSettings()
        {
            using var app = new AppSession();
            OpenMenu(app, "alice", "alice123");

            app.Send("toggle show_location");
            app.WaitForScreen("ToggleButton \"hide_location\" off");
            WaitForSetting(app, "alice", "hideLocation", "true");

            app.Send("toggle doubletap_on");
            app.WaitForScreen("ToggleButton \"doubletap_off\" off");
            WaitForSetting(app, "alice", "disabledDoubleTap", "true");

            app.Send("toggle suspend_online");
            WaitForSetting(app, "alice", "isSuspended", "true");
            app.WaitForScreen("page: SuspendedPage");
        }

        [Fact]
        public void AToggleTheServerRefusesWith412StaysAsItWasAndShowsWhy()
        {
            using var app = new AppSession();
            var flags = new[] { "canOverrideHideLocation", "canOverrideDoubleTap", "canOverrideOnOff" };
            // All three override flags change together.
            void Allow(bool allowed)
            {
                lock (app.State)
                {
                    foreach (var flag in flags)
                    {
                        app.State.User("bob").Settings[flag] = allowed;
                    }
                }
            }
            // Bob's app read that he may override; then his organisation takes it back.
            Allow(true);
            OpenMenu(app, "bob", "bob123");
            // The newline requires the line to end at "on", so "on disabled" does not match.
            app.WaitForScreen("ToggleButton \"doubletap_on\" on\n");
            // The override is taken back after the menu was read. The app still sends the changes,
            // and the server refuses them.
            Allow(false);

            app.Send("toggle doubletap_on");
            // A refused toggle returns to its old value and is disabled.
            app.WaitForScreen("ToggleButton \"doubletap_on\" on disabled");
            app.Send("toggle suspend_online");
            app.WaitForScreen("ToggleButton \"suspend_online\" off disabled");
            app.Send("toggle show_location");
            // Four parts means the 412 toast appeared three times, once per toggle.
            app.WaitUntil(() => app.Output.Split("toast: Invalid status code: 412").Length == 4);
            Assert.Contains("ToggleButton \"show_location\" on", app.Screen);
            Assert.Equal("false", Setting(app, "bob", "disabledDoubleTap").ToString());
            Assert.Equal("false", Setting(app, "bob", "isSuspended").ToString());
            Assert.Equal("false", Setting(app, "bob", "hideLocation").ToString());
        }

        [Fact]
        public void TheProfileSheetsSetTheReceivingAndSendingProfiles()
        {
            using var app = new AppSession();
            OpenMenu(app, "alice", "alice123");

            app.Send("tap Notifications");
            Answer(app, "dialog ActionSheet \"Receiving or sending?\"", "Receiving");
            Answer(app, "Silent | Vibrate | Normal | Loud | Cancel", "Loud");
            WaitForSetting(app, "alice", "notificationProfile", "loud");
            app.WaitForScreen("Label \"Loud\"");

            app.Send("tap Notifications");
            Answer(app, "dialog ActionSheet \"Receiving or sending?\"", "Sending");
            Answer(app, "Silent | Vibrate | Normal | Loud | Cancel", "Silent");
            WaitForSetting(app, "alice", "notificationProfileSending", "silent");
            // Both labels show: Loud for receiving and Silent for sending.
            app.WaitForScreen(s => s.Contains("Label \"Loud\"") && s.Contains("Label \"Silent\""));
        }

        [Fact]
        public void TheStatusRowTogglesBusy()
        {
            using var app = new AppSession();
            OpenMenu(app, "alice", "alice123");

            app.Send("tap Online");
            WaitForSetting(app, "alice", "isBusy", "true");
            app.WaitForScreen(s => s.Contains("Image \"status_busy\"") && s.Contains("Label \"Offline\""));

            app.Send("tap Offline");
            WaitForSetting(app, "alice", "isBusy", "false");
            app.WaitForScreen(s => s.Contains("Image \"status_available\"") && s.Contains("Label \"Online\""));
        }

        [Fact]
        public void TheNextPreAlarmCountdownsUseTheChosenValues()
        {
            using var app = new AppSession();
            OpenMenu(app, "alice", "alice123");

            app.Send("tap Pre-alarm");
            Answer(app, "dialog ActionSheet \"Choose the pre-alarm type\"", "Manual");
            Answer(app, "dialog ActionSheet \"Choose the pre-alarm time\"", "15 seconds");
            WaitForSetting(app, "alice", "preAlarmValue", "1");
            app.Send("tap Pre-alarm");
            Answer(app, "dialog ActionSheet \"Choose the pre-alarm type\"", "Man down");
            Answer(app, "dialog ActionSheet \"Choose the pre-alarm time\"", "30 seconds");
            WaitForSetting(app, "alice", "noMovementPreAlarmTimer", "1");
            app.Send("back");

            app.Send("slide left");
            // A manual alarm counts down the chosen 15 s. Cancelling keeps it from being raised.
            Answer(app, "dialog Progress \"Alarm in 15 seconds\"", "Cancel");
            app.WaitForScreen(s => !s.Contains("dialog Progress"));

            // A fall as the accelerometer gives it: free fall, impact, then lying still past the seeded 1 s windows.
            var trace = Path.Combine(app.DataFolder, "fall.txt");
            // Each "wait 1100" is longer than the 1 s windows named above.
            File.WriteAllLines(trace, Enumerable.Repeat("0 0 1", 400).Concat(Enumerable.Repeat("0 0 0.1", 5)).Append("wait 250")
                .Concat(Enumerable.Repeat("0 0 5", 2)).Concat(Enumerable.Repeat("1 0 0", 1000)).Append("wait 1100")
                .Concat(Enumerable.Repeat("1 0 0", 1000)).Append("wait 1100").Append("1 0 0"));
            // The trace is fed only after "Fall detection started" has appeared twice, which makes
            // the split give 3 parts.
            app.WaitUntil(() => app.Output.Split("Fall detection started").Length == 3);
            app.Send("accel " + trace);
            Answer(app, "dialog Progress \"Alarm in 30 seconds\"", "Cancel");
        }

        [Fact]
        public void TheFootersToggleDisablesFallDetection()
        {
            using var app = new AppSession();
            app.Login("alice", "alice123");

            app.Send("toggle mandown_on");
            WaitForSetting(app, "alice", "disabledManDownDetection", "true");
            app.WaitForScreen("ToggleButton \"mandown_off\" off");
        }

        [Fact]
        public void ManageOpensThePortalWithAPortalToken()
        {
            using var app = new AppSession();
            OpenMenu(app, "alice", "alice123");

            app.Send("tap Settings");
            app.WaitForOutput("[launcher] open ");
            lock (app.State)
            {
                // Single requires exactly one portal token for alice.
                var token = app.State.PortalTokens.Single(t => t.Value == app.State.User("alice").Id).Key;
                Assert.Contains("/app/home#" + token, app.Output);
            }
        }

        [Fact]
        public void AMissingPermissionIsRequestedFromItsRow()
        {
            using var app = new AppSession();
            app.Login("alice", "alice123");
            app.Send("deny Microphone");
            app.Send("tap hamburger");
            app.WaitForScreen("page: RootPage > MenuPage");

            app.Send("tap Permissions");
            var screen = app.WaitForScreen(s => AppSession.Line(s, "#MicrophoneState").Contains("\"permission_not_optimized\""));
            Assert.Contains("\"permission_optimized\"", AppSession.Line(screen, "#SmsState"));

            app.Send("tap MicrophoneButton");
            app.WaitForScreen(s => AppSession.Line(s, "#MicrophoneState").Contains("\"permission_optimized\""));
        }

        [Fact]
        public void AboutsLinksOpenAndOnlyTheDebugPasswordOpensTheDebugPage()
        {
            using var app = new AppSession();
            OpenMenu(app, "alice", "alice123");
            app.Send("tap Help");

            app.Send("tap Privacy policy");
            app.WaitForOutput("[launcher] open https://www.vendor.example/privacy-policy/");

            // The wrong password leaves the app on About. Only the second tap opens the debug
            // page.
            TapVersion(app, "wrong");
            TapVersion(app, "DEBUG_PASSWORD_PLACEHOLDER");
            app.WaitForScreen("page: RootPage > DebugPage");
            // One debug page was pushed, so back returns to About.
            app.Send("back");
            app.WaitForScreen("page: RootPage > AboutPage");
        }

        [Fact]
        public void TheDebugPageClearsTheInboxSharesItsStateAndShowsTheLog()
        {
            using var app = new AppSession();
            app.Login("alice", "alice123");
            OpenDebugPage(app);

            // Only output after this mark counts for the steps below.
            var mark = app.Output.Length;
            app.Send("tap Clear inbox");
            app.WaitUntil(() => app.Output.IndexOf("ALERTS: Save alerts", mark) > 0);
            app.Send("tap Collect debug information");
            app.WaitUntil(() => app.Output.IndexOf("[share] State from server", mark) > 0);
            // Only the text from the share line on is checked.
            var shared = app.Output.Substring(app.Output.IndexOf("[share] State from server", mark));
            Assert.Contains("\"name\": \"Family\"", shared);
            Assert.Contains("Alerts: []", shared);
            Assert.Contains("ALERTS: Removed:", shared);

            app.Send("tap Reset Firebase");
            app.WaitForOutput("[notification] firebase reset");

            app.Send("tap View logs");
            app.WaitForScreen("page: RootPage > DebugLogPage");
            app.Send("toggle mandown_on");
            // The log text is taken from "Label #Log" up to the Copy button, and must name the
            // toggle.
            app.WaitForScreen(s => s.Contains("Label #Log \"") && s.Substring(s.IndexOf("Label #Log \"")).Split("Button \"Copy\"")[0].Contains("disable_mandown"));
        }

        [Fact]
        public void TrackingEventsGoToTheServerOnceATrackingUserIsSet()
        {
            using var app = new AppSession();
            app.Login("alice", "alice123");
            OpenDebugPage(app);
            app.Send("tap setTrackingUser");
            Answer(app, "dialog Prompt", "tracker");
            app.WaitForScreen(s => AppSession.Line(s, "#setTrackingUser").Contains("/ tracker\""));

            // The next start is logged for the tracking user.
            app.Restart();
            app.WaitForScreen("page: RootPage");
            OpenDebugPage(app);
            // Reads N from "Send N events", the second word of the quoted text.
            var count = int.Parse(AppSession.Line(app.Screen, "#sendTrackingEvents").Split('"')[1].Split(' ')[1]);
            Assert.True(count > 0);
            app.Send("tap sendTrackingEvents");
            // Sending resets the count shown to 0.
            app.WaitForScreen("TextCell #sendTrackingEvents \"Send 0 events\"");
            lock (app.State)
            {
                // The server got exactly as many events as the page counted, all for the tracking
                // user.
                Assert.Equal(count, app.State.Events["tracker"].Count);
                Assert.Equal("tracker", (string)app.State.Events["tracker"][0]["user"]);
            }
        }
    }
}
