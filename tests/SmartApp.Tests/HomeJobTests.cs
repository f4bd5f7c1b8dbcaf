using System;
using System.Linq;
using System.Text.Json.Nodes;
using SmartApp.Server;
using Xunit;

namespace SmartApp.Tests
{
    [Collection("App")]
    public class HomeJobTests
    {
        [Fact]
        public void HomeStartsOnTheServersStartupPageAndTheRightIconCyclesThePages()
        {
            using var app = new AppSession();
            lock (app.State)
            {
                // Set on the server before sign-in, so the restart below reads it.
                app.State.User("alice").Settings["startupPage"] = "observerPage";
            }
            app.Login("alice", "alice123");
            // The start page is read when the app starts; the settings of this sign-in count from the next start.
            app.Restart();
            app.WaitForScreen("> HomePage > ObserverPage");
            // The pages cycle in this order and come back to ObserverPage.
            foreach (var page in new[] { "InboxPage", "RespondersPage", "FriendsPage", "ObserverPage" })
            {
                app.Send("tap next_screen");
                app.WaitForScreen("> HomePage > " + page);
            }
            app.Send("tap hamburger");
            app.WaitForScreen("page: RootPage > MenuPage");
        }

        [Fact]
        public void RespondersShowsTheCirclePinsAndOwnPositionAndAPinTapZoomsOrOpensTheAlarm()
        {
            using var app = new AppSession();
            lock (app.State)
            {
                // Carol has a position but no alarm. Actor 2 is the user listed as Bob, whose row
                // opens the alarm.
                app.State.User("carol").Location = JsonNode.Parse("{\"coordinates\":{\"lat\":52.08,\"lng\":5.11}}");
                app.State.Alarms.Add(new ServerAlarm { Id = 1, ActorId = 2, Type = "emergency", State = "active", Timestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds() });
            }
            app.Login("alice", "alice123");
            app.Send("gps 52.09 5.12");
            // The own position is a pin with an empty label at the GPS fix.
            app.WaitForScreen(s => s.Contains("Pin \"\" at 52.09, 5.12") && s.Contains("#LabelText \"Bob\"") && s.Contains("#LabelText \"Carol\""));

            app.Send("tap Carol");
            // A pin without an alarm zooms in to span 0.001.
            app.WaitForScreen(s => s.Contains("#FenveraMap \"52.08, 5.11 span 0.001\"") && s.Contains("ImageButton \"back\""));

            app.Send("tap back");
            app.WaitForScreen("ImageButton \"hamburger\"");
            app.Send("tap Bob");
            Assert.Contains("Emergency alarm", app.WaitForScreen("page: RootPage > AlarmPage"));
        }

        [Fact]
        public void ChoosingAnotherAlarmCircleMakesItActiveAndShowsItsResponders()
        {
            using var app = new AppSession();
            app.Login("alice", "alice123");
            app.WaitForScreen("#LabelText \"Bob\"");
            app.Send("tap Family");
            Assert.Contains("Family | Work", app.WaitForScreen("dialog ActionSheet"));

            app.Send("answer Work");
            app.WaitForScreen(s => s.Contains("Label \"Work\" tap") && s.Contains("#LabelText \"Dave\"") && !s.Contains("\"Bob\""));
            lock (app.State)
            {
                // Work is circle 2 on the server.
                Assert.Equal(2, app.State.User("alice").ActiveCircleId);
            }
        }

        [Fact]
        public void FriendsShowsTheServersFriendsWithTheirPlaceAndUpdateTime()
        {
            using var app = new AppSession();
            lock (app.State)
            {
                // User 4 is the friend listed as Dave, which is also the user PlaceOfDave reads.
                app.State.Places.Add(new ServerPlace { UserId = 4, Name = "Office", Lat = 52.1, Lng = 5.13 });
            }
            app.Login("alice", "alice123");
            app.Send("tap next_screen");
            app.WaitForScreen(s => s.Contains("> FriendsPage") && s.Contains("#LabelText \"Bob\"") && s.Contains("#SublabelText \"Office\""));

            app.Send("tap Dave");
            // The app shows the update time in the local short "g" pattern.
            var updated = DateTimeOffset.FromUnixTimeSeconds(1700000000).ToLocalTime().ToString("g");
            app.WaitForScreen(s => s.Contains("Label \"Office\"\n") && s.Contains("Last updated: " + updated));
        }

        [Fact]
        public void APlaceNamedOnTheFriendsPageReachesTheServerAtOnceOrAfterTheNetworkReturns()
        {
            using var app = new AppSession();
            app.Login("alice", "alice123");
            app.Send("tap next_screen");
            app.WaitForScreen("#LabelText \"Dave\"");
            app.Send("tap Dave");
            app.WaitForScreen("ImageButton \"edit.png\"");
            app.Send("tap edit.png");
            app.WaitForScreen("dialog Prompt");
            app.Send("answer Workshop1");
            app.WaitUntil(() => PlaceOfDave(app) == "Workshop");
            app.WaitForScreen(s => !s.Contains("dialog Prompt"));

            // With the network off, the new name shows on the page while the server keeps the old
            // one.
            app.Send("net off");
            app.Send("tap edit.png");
            app.WaitForScreen("dialog Prompt");
            app.Send("answer Depot");
            app.WaitForScreen("#SublabelText \"Depot\"");
            Assert.Equal("Workshop", PlaceOfDave(app));

            // The buffer is retried every 60 s, and at once when the user's alarm state changes, as raising an alarm does.
            app.Send("net on");
            app.Send("slide left");
            app.WaitUntil(() => PlaceOfDave(app) == "Depot");
        }

        [Fact]
        public void ObserversShowsTheServersTeamMembers()
        {
            using var app = new AppSession();
            app.Login("alice", "alice123");
            app.Send("tap next_screen");
            app.WaitForScreen("> FriendsPage");
            app.Send("tap next_screen");
            app.WaitForScreen(s => s.Contains("> ObserverPage") && s.Contains("#LabelText \"Dave\"") && s.Contains("Label \"Carol\" tap") && !s.Contains("\"Bob\""));
        }

        static string PlaceOfDave(AppSession app)
        {
            lock (app.State)
            {
                // Returns the last stored place of user 4, or null when there is none.
                return app.State.Places.LastOrDefault(p => p.UserId == 4)?.Name;
            }
        }
    }
}
