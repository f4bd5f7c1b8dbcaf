using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace SmartApp.Tests
{
    [Collection("App")]
    public class SessionJobTests
    {
        /// <summary>
        /// Line gives the screen line holding that element; the button only reports disabled on it.
        /// </summary>
        static bool LoginEnabled(string screen) => !AppSession.Line(screen, "#LoginButton").Contains("disabled");

        [Fact]
        public void AWrongPasswordShowsTheErrorAndTheRightOneOpensTheHomePageAndGivesTheServerTheDeviceToken()
        {
            using var app = new AppSession();
            app.WaitForScreen("#LoginButton");
            app.Send("type Username alice");
            app.Send("type Password wrong");
            // Wait until the typed name shows and the button is enabled, else the tap could hit a
            // disabled button.
            app.WaitForScreen(s => s.Contains("\"alice\"") && LoginEnabled(s));
            app.Send("tap LoginButton");
            var screen = app.WaitForScreen("#Error");
            Assert.Contains("Invalid username or password", AppSession.Line(screen, "#Error"));
            // A failed login must leave both fields editable for a retry.
            Assert.DoesNotContain("disabled", AppSession.Line(screen, "#Username"));
            Assert.DoesNotContain("disabled", AppSession.Line(screen, "#Password"));

            app.Send("type Password alice123");
            // The password field shows a masked value, so the check is on the asterisks.
            app.WaitForScreen(s => s.Contains("\"********\"") && LoginEnabled(s));
            app.Send("tap LoginButton");
            screen = app.WaitForScreen("page: RootPage > HomePage > RespondersPage");
            Assert.Contains("#Header", screen);
            // The token the app stored on the device must be the one the server registered for
            // alice.
            var deviceToken = app.Preference("device_token");
            lock (app.State)
            {
                Assert.Equal(deviceToken, app.State.User("alice").DeviceToken);
            }
        }

        [Fact]
        public void ARestartWithTheSameDataKeepsTheUserSignedIn()
        {
            using var app = new AppSession();
            app.Login("alice", "alice123");
            app.Restart();
            app.WaitForScreen("page: RootPage");
            Assert.DoesNotContain("page: LoginPage", app.Output);
        }

        [Fact]
        public void LogoutFromTheAboutPageShowsTheLoginPageAndEndsTheServerToken()
        {
            using var app = new AppSession();
            app.Login("alice", "alice123");
            // Wait until the circle has been stored, so its removal at logout can be observed.
            app.WaitUntil(() => app.Preference("active_alarm_circle") != "");
            app.Send("tap hamburger");
            app.WaitForScreen("page: RootPage > MenuPage");
            app.Send("tap Help");
            app.WaitForScreen("page: RootPage > AboutPage");
            app.Send("tap logout");
            app.WaitForScreen("\"Log out?\"");
            app.Send("answer Yes");
            app.WaitForScreen("page: LoginPage");
            lock (app.State)
            {
                // No server token may still map to alice's id.
                Assert.DoesNotContain(app.State.Tokens.Values, id => id == app.State.User("alice").Id);
            }
            // The removed circle and its people are not kept for the next start.
            app.WaitUntil(() => app.Preference("device_token") != "" && app.Preference("active_alarm_circle") == "" && app.Preference("responder_users") == "[]");
        }

        [Fact]
        public void ASuspendedUserResumesAndIsSuspendedAgainWhenTheServerSaysSoAtTheNextSettingsReload()
        {
            using var app = new AppSession();
            app.WaitForScreen("#LoginButton");
            app.Send("type Username carol");
            app.Send("type Password carol123");
            app.WaitForScreen(s => s.Contains("\"********\"") && LoginEnabled(s));
            app.Send("tap LoginButton");
            app.WaitForScreen("page: SuspendedPage");

            app.Send("tap ResumeButton");
            app.WaitForScreen("page: RootPage");
            lock (app.State)
            {
                Assert.False((bool)app.State.User("carol").Settings["isSuspended"]);
                // Resume cleared the flag on the server. Setting it back is what the next reload
                // must pick up.
                app.State.User("carol").Settings["isSuspended"] = true;
            }
            // A location fix gives a link-guard reply with the new settings hash, which reloads the settings.
            app.Send("gps 52.1 5.12");
            app.WaitForScreen("page: SuspendedPage");
        }

        [Fact]
        public void A403FromTheServerShowsTheLoginPage()
        {
            using var app = new AppSession();
            app.Login("alice", "alice123");
            lock (app.State)
            {
                // With no tokens left, the app's next call is refused with 403.
                app.State.Tokens.Clear();
            }
            // A location fix makes the app call the server.
            app.Send("gps 52.1 5.12");
            app.WaitForScreen("page: LoginPage");
        }

        [Fact]
        public void FiveTapsOnTheVersionOpenTheEnvironmentSheetAndTheApiFollowsTheChoice()
        {
            using var app = new AppSession();
            app.WaitForScreen("#VersionLabel");
            app.Send("type Username tester@vendor.example");
            app.WaitForScreen("tester@vendor.example");
            for (var i = 0; i < 5; i++)
            {
                app.Send("tap VersionLabel");
            }
            app.WaitForScreen("\"Choose environment\"");
            app.Send("answer Development");
            app.WaitForScreen("Server environment: Development");

            // A new count starts only after the 2 s window of the first tap; then five taps choose Local again.
            app.WaitUntil(() =>
            {
                app.Send("tap VersionLabel");
                Thread.Sleep(200);
                // Taps 200 ms apart until a second "4 taps to go" appears. That tap began a new
                // count, so four more make five.
                return Regex.Matches(app.Output, "4 taps to go").Count == 2;
            });
            for (var i = 0; i < 4; i++)
            {
                app.Send("tap VersionLabel");
            }
            app.WaitForScreen("\"Choose environment\"");
            app.Send("answer Local");
            app.WaitForScreen("Server environment: Local");
            // The login succeeds only if the Local choice points the API back at the test server.
            app.Login("alice", "alice123");
            lock (app.State)
            {
                Assert.Contains(app.State.Tokens.Values, id => id == app.State.User("alice").Id);
            }
        }

        [Fact]
        public void TheLoginLinksOpenTheUrlsInTheBrowser()
        {
            using var app = new AppSession();
            app.WaitForScreen("#MoreInfoButton");
            app.Send("tap ForgotPasswordButton");
            app.Send("tap RegisterButton");
            app.Send("tap MoreInfoButton");
            app.WaitForOutput("[launcher] open https://www.vendor.example");
            // 16 is the length of "[launcher] open ". TrimEnd drops a trailing carriage return.
            var opened = app.Output.Split('\n').Where(l => l.StartsWith("[launcher] open ")).Select(l => l.Substring(16).TrimEnd()).ToArray();
            // The order of the URLs follows the order of the taps.
            Assert.Equal(new[]
            {
                "http://192.168.1.1:22000/account/password-reset-request",
                "http://192.168.1.1:22000/subscription/purchase-wizard?products=%5B%7B%22number%22:%22NLFAMILYLIC%22,%22quantity%22:4%7D%5D",
                "https://www.vendor.example"
            }, opened);
        }
    }
}
