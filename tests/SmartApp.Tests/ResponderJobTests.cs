/*
 * Drives alice's app end to end against the in-process server. Each test starts a fresh AppSession
 * and seeds an alarm by calling the API as bob or dave. It then signs alice in, steers the console
 * screen with Send, and waits on its text with WaitForScreen or WaitForOutput. The helpers chain
 * in order: Raise yields the server's alarm id, AlertOf finds the alert that id produced for user
 * 1, Open taps that alert's notification, and Accept answers on the AlarmPage. Every read of the
 * server's State here happens inside a lock on that state object.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Text.Json.Nodes;
using SmartApp.Server;
using SmartApp.Utility;
using Xunit;

namespace SmartApp.Tests
{
    /// <summary>
    /// Alice responds to the alarm another member of her circle raises on the server: bob (Family, phone calls) or
    /// dave (Work, Agora calls) acts through the server's API as his app would.
    /// </summary>
    [Collection("App")]
    public class ResponderJobTests
    {
        /// <summary>
        /// Unix seconds, the unit the ClientAlarmCreatedOn, ClientResolvedOn and timestamp fields
        /// in these bodies carry.
        /// </summary>
        static long Now => DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        /// <summary>The user's app raises an emergency alarm: the SyncActorAlarm body an OutgoingAlarm serializes to.</summary>
        static long Raise(AppSession app, string user, string resolveType = "noConfirmation") =>
            (long)app.Api(user, HttpMethod.Put, "/api/alarms/SyncActorAlarm", AppSession.Json(
                $"{{\"UniqueAlarmIdentifier\":\"{Guid.NewGuid()}\",\"Type\":\"emergency\",\"State\":\"active\",\"ResolveType\":\"{resolveType}\"," +
                $"\"ClientAlarmCreatedOn\":{Now},\"ResolveSentToServer\":false,\"ToEmergencySentToServer\":false,\"SendBySMS\":false,\"ResolveSendBySMS\":false," +
                "\"Location\":{\"coordinates\":{\"lat\":52.093,\"lng\":5.118},\"speed\":0}}"))["id"];

        /// <summary>
        /// Reuses the SyncActorAlarm endpoint with only the id and State "resolved", so the id must
        /// be one Raise returned. The inbox test relies on this to get its "no longer active"
        /// toast.
        /// </summary>
        static void Resolve(AppSession app, string user, long id) =>
            app.Api(user, HttpMethod.Put, "/api/alarms/SyncActorAlarm", AppSession.Json($"{{\"Id\":{id},\"Type\":\"emergency\",\"State\":\"resolved\",\"ClientResolvedOn\":{Now}}}"));

        /// <summary>The server's alert to alice of that alarm.</summary>
        static JsonObject AlertOf(AppSession app, long alarmId)
        {
            // Last picks the newest alert for that alarm and throws if none exists yet. DeepClone
            // gives a copy that the push test can change (it adds a sound) without altering the
            // server's stored alert.
            lock (app.State)
            {
                return (JsonObject)app.State.Alerts.Last(a => a.UserId == 1 && (long?)a.Alert["alarmId"] == alarmId).Alert.DeepClone();
            }
        }

        /// <summary>
        /// Single throws unless exactly one alarm has the id; the callers hold the state lock
        /// around it.
        /// </summary>
        static ServerAlarm Alarm(AppSession app, long id) => app.State.Alarms.Single(a => a.Id == id);

        static string ResponseOf(AppSession app, long id, int userId)
        {
            lock (app.State)
            {
                // Single: the alarm must hold exactly one response from that user, e.g. "accepted"
                // or "rejected" for alice (user 1).
                return Alarm(app, id).Responders.Single(r => r.UserId == userId).Response;
            }
        }

        /// <summary>Alice taps the notification of the alarm's alert and its AlarmPage opens.</summary>
        static string Open(AppSession app, long alarmId, string actor)
        {
            // The console's notification command taps the notification that carries the alert's
            // id, the same id the push test sees in its "[notification]" line.
            app.Send("notification " + AlertOf(app, alarmId)["id"]);
            // Requires both the page path and the actor's tappable name label, so it does not
            // return on an AlarmPage that still shows another actor.
            return app.WaitForScreen(s => s.Contains("page: RootPage > AlarmPage") && s.Contains($"Label \"{actor}\" tap"));
        }

        static string Accept(AppSession app)
        {
            app.Send("tap AcceptButton");
            // Acceptance is visible once the info button appears and the AcceptButton is gone. The
            // returned screen lets callers check other buttons, such as button_call.
            return app.WaitForScreen(s => s.Contains("ImageButton \"button_info\"") && !s.Contains("#AcceptButton"));
        }

        /// <summary>The pin image of the user's pin on the map (the line before the pin's name).</summary>
        static string PinOf(string screen, string name)
        {
            // The pin's image line sits directly above its name label.
            var lines = screen.Split('\n');
            var at = Array.FindIndex(lines, l => l.Contains($"#LabelText \"{name}\""));
            // at > 0 rules out both not-found (-1) and index 0, which has no line above it. Either
            // case yields "", so a Contains check fails and the wait keeps polling.
            return at > 0 ? lines[at - 1] : "";
        }

        [Fact]
        public void TheInboxListsAlertsNewestFirstAndOpensTheAlarmOrToastsThatItEnded()
        {
            using var app = new AppSession();
            // Bob's alarm is raised before the sign-in, so the inbox already holds its alert when
            // alice first opens it.
            var id = Raise(app, "bob");
            app.Login("alice", "alice123");
            foreach (var page in new[] { "FriendsPage", "ObserverPage", "InboxPage" })
            {
                // next_screen steps through the home tabs in turn: Friends, Observer, then Inbox.
                app.Send("tap next_screen");
                app.WaitForScreen("> HomePage > " + page);
            }
            var inbox = app.WaitForScreen("(2 items)");
            // Newest first: Bob's alert must be listed above the older Welcome item.
            Assert.True(inbox.IndexOf("Label \"Bob\"") < inbox.IndexOf("Label \"Welcome\""));

            app.Send("tap Emergency alarm");
            var page1 = app.WaitForScreen("page: RootPage > AlarmPage");
            long created;
            lock (app.State)
            {
                created = Alarm(app, id).Timestamp;
            }
            Assert.Contains("Label \"Bob\"", page1);
            Assert.Contains("Label \"Emergency alarm\"", page1);
            // The date label must match the server alarm's Timestamp as formatted by
            // DateTimeToString.
            Assert.Contains($"Label \"{DateTimeOffset.FromUnixTimeSeconds(created).DateTimeToString()}\"", page1);
            Assert.Contains("#AcceptButton", page1);
            // No geocoder finds a place, so the address label stays "Retrieving address...".
            // Tapping it opens the map at the coordinates Raise sent.
            app.Send("tap Retrieving address...");
            app.WaitForOutput("[launcher] open geo:0,0?q=52.093,5.118");

            app.Send("back");
            app.WaitForScreen("> HomePage > InboxPage");
            // Once the alarm is resolved on the server, tapping the same inbox item shows a toast
            // instead of navigating, and the screen stays on InboxPage.
            Resolve(app, "bob", id);
            app.Send("tap Emergency alarm");
            app.WaitForOutput("toast: This alarm is no longer active");
            Assert.Contains("> HomePage > InboxPage", app.Screen);
        }

        [Fact]
        public void PushMessagesReachTheirListenersAreAckedAndTheNotificationOpensTheAlarm()
        {
            using var app = new AppSession();
            app.Login("alice", "alice123");
            // Alice signs in before the alarm, so its alert reaches the app only through the
            // pushes sent below.
            var id = Raise(app, "dave");
            var alert = AlertOf(app, id);
            alert["sound"] = "alarm_emergency";
            // One id per push; each must come back as an ack record from user 1.
            var pushIds = Enumerable.Range(0, 4).Select(_ => Guid.NewGuid().ToString()).ToArray();
            app.Send($"push {{\"type\":\"alert\",\"pushId\":\"{pushIds[0]}\",\"alert\":{alert.ToJsonString()}}}");
            app.WaitForOutput($"[notification] {alert["id"]}: Dave: Emergency alarm");
            app.WaitForOutput("[sound] alarm_emergency");
            app.Send($"push {{\"type\":\"ResponderAccepted\",\"pushId\":\"{pushIds[1]}\",\"id\":90,\"alarmId\":{id},\"subject\":\"Dave\",\"subjectId\":4,\"timestamp\":{Now}}}");
            app.WaitForOutput(": Dave: Dave accepted the alarm");
            app.Send($"push {{\"type\":\"sound\",\"pushId\":\"{pushIds[2]}\",\"sound\":\"ping\"}}");
            app.WaitForOutput("[sound] ping");
            app.Send($"push {{\"type\":\"voip\",\"pushId\":\"{pushIds[3]}\",\"session\":\"s-42\",\"user\":4,\"name\":\"Dave\"}}");
            app.WaitForOutput("[voip] start s-42");
            // Acks may land after the output lines appear, so the test polls until all four ids
            // are recorded.
            app.WaitUntil(() =>
            {
                lock (app.State)
                {
                    return pushIds.All(p => app.State.Records.Any(r => r.Kind == "ack" && r.UserId == 1 && (string)r.Body["Id"] == p));
                }
            });

            // Ends by proving that the pushed alert's notification opens its AlarmPage.
            Open(app, id, "Dave");
        }

        [Fact]
        public void AcceptAndRejectAreRecordedOnTheServerAndShownOnThePage()
        {
            using var app = new AppSession();
            var bobs = Raise(app, "bob");
            var daves = Raise(app, "dave");
            app.Login("alice", "alice123");
            Open(app, bobs, "Bob");
            Assert.Contains("button_call", Accept(app));
            // User 1 is alice; her accept is stored on bob's alarm.
            Assert.Equal("accepted", ResponseOf(app, bobs, 1));

            app.Send("back");
            // Matches whichever home tab is shown.
            app.WaitForScreen("> HomePage >");
            Open(app, daves, "Dave");
            app.Send("tap RejectButton");
            // After a reject the page stays open but shows neither the accept nor the info button.
            app.WaitForScreen(s => s.Contains("> AlarmPage") && !s.Contains("#AcceptButton") && !s.Contains("button_info"));
            Assert.Equal("rejected", ResponseOf(app, daves, 1));
        }

        [Fact]
        public void EscalateAfterConfirmingEscalatesTheAlarmOnTheServer()
        {
            using var app = new AppSession();
            var id = Raise(app, "bob");
            app.Login("alice", "alice123");
            Open(app, id, "Bob");
            Accept(app);
            // Offline the escalation fails; when it is asked again, its spinner is gone.
            app.Send("net off");
            app.Send("tap button_arc");
            app.WaitForScreen("Do you want to escalate this alarm?");
            // Marks where the output stood before the answer, so only a request sent after it
            // counts.
            var asked = app.Output.Length;
            app.Send("answer Escalate");
            // The PUT line proves the escalation was attempted even though it fails offline.
            app.WaitUntil(() => app.Output.IndexOf($"PUT {app.Url}/api/alarms/syncresponderalarm", asked) > 0);

            app.Send("net on");
            // A marker for screens written after the second tap.
            var again = app.Output.Length;
            app.Send("tap button_arc");
            // Needs a separator beyond the marker, so a stale dialog from the failed attempt,
            // spinner included, cannot satisfy the wait.
            app.WaitUntil(() => app.Output.LastIndexOf("----------------") > again && app.Screen.Contains("Do you want to escalate this alarm?") && !app.Screen.Contains("loading \""));
            app.Send("answer Escalate");
            // A successful escalation swaps in the disabled escalated image.
            app.WaitForScreen("ImageButton \"button_arc_escalated\" disabled");
            app.WaitForOutput("The alarm of Bob has been escalated");
            lock (app.State)
            {
                Assert.Equal("escalated", Alarm(app, id).State);
            }
        }

        [Fact]
        public void LeavingTheAlarmPageRefreshesTheHomePageItWasOpenedFrom()
        {
            using var app = new AppSession();
            var id = Raise(app, "bob");
            app.Login("alice", "alice123");
            app.Send("tap next_screen");
            app.WaitForScreen("> HomePage > FriendsPage");
            // Counts only this page's fetches, not earlier ones.
            var opened = app.Output.Length;
            Open(app, id, "Bob");
            // The page fetches its alarm when it appears and then each second: two more fetches, and it has been open for over a second.
            app.WaitUntil(() => app.Output.Substring(opened).Split('\n').Count(l => l.EndsWith($"GET {app.Url}/api/alarms/{id}")) > 2);

            var left = app.Output.Length;
            // Times the span from back to the friends refresh line.
            var watch = Stopwatch.StartNew();
            app.Send("back");
            app.WaitUntil(() => app.Output.Substring(left).Contains("Get and process Friends"));
            // The poll refreshes the friends too, but only 20 s after the sign-in.
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(5), watch.Elapsed.ToString());
        }

        [Fact]
        public void ResolveAsResponderAsksBothConfirmationsAndEndsTheAlarm()
        {
            using var app = new AppSession();
            // doubleConfirmation makes the app ask two questions before ending.
            var id = Raise(app, "bob", "doubleConfirmation");
            app.Login("alice", "alice123");
            Open(app, id, "Bob");
            Accept(app);
            app.Send("tap button_end_alert");
            app.WaitForScreen("Do you want to end this alarm?");
            app.Send("answer Confirm");
            // The second question's buttons are swapped; its Confirm ends the alarm.
            Assert.Contains("Cancel | Confirm", app.WaitForScreen("Are you sure? The alarm ends for everyone."));
            app.Send("answer Confirm");
            app.WaitForScreen(s => s.Contains("Label \"Alarm ended\"") && s.Contains("The alarm has been ended"));
            lock (app.State)
            {
                Assert.Equal("resolved", Alarm(app, id).State);
                // Alice, user 1, ended it as a responder.
                Assert.Equal(1, Alarm(app, id).ResolvedById);
            }
        }

        [Fact]
        public void PlayFetchesTheActorsClipsAndPlaysThemInOrder()
        {
            using var app = new AppSession();
            var id = Raise(app, "dave");
            foreach (var size in new[] { 100, 200 })
            {
                var form = new MultipartFormDataContent { { new ByteArrayContent(new byte[size]), "file", "file" } };
                app.Api("dave", HttpMethod.Put, $"/api/alarms/{id}/audio", form);
            }
            app.Login("alice", "alice123");
            Open(app, id, "Dave");
            Accept(app);
            app.Send("tap button_play");
            app.WaitForOutput("[sound] file of 200 bytes");
            Assert.True(app.Output.IndexOf("[sound] file of 100 bytes") < app.Output.IndexOf("[sound] file of 200 bytes"));
        }

        [Fact]
        public void CallStartsAnAgoraSessionOrDialsThePhone()
        {
            using var app = new AppSession();
            var daves = Raise(app, "dave");
            var bobs = Raise(app, "bob");
            app.Login("alice", "alice123");
            Open(app, daves, "Dave");
            Accept(app);
            app.Send("tap button_call");
            string session;
            lock (app.State)
            {
                // The server stores the Agora session on the alarm; the app must start that same
                // session.
                session = Alarm(app, daves).VoipSession;
            }
            app.WaitForOutput("[voip] start " + session);
            lock (app.State)
            {
                var start = app.State.Records.Single(r => r.Kind == "voip/start");
                // The voip/start record links alice (1), dave (4) and the session.
                Assert.Equal((1, 4, session), (start.UserId, (int)start.Body["userId"], (string)start.Body["session"]));
            }
            app.WaitForScreen("\"button_call_end\"");
            app.Send("tap button_call_end");
            app.WaitForOutput("[voip] stop " + session);
            app.WaitForScreen("\"button_call\"");

            app.Send("back");
            app.WaitForScreen("> HomePage >");
            Open(app, bobs, "Bob");
            Accept(app);
            app.Send("tap button_call");
            // For bob's alarm, the call dials his phone number instead of starting a session.
            app.WaitForOutput("[dialer] +31600000002");
        }

        [Fact]
        public void InfoShowsTheActorsMedicalInformationAndWhomToNotify()
        {
            using var app = new AppSession();
            lock (app.State)
            {
                // Bob's profile fields are set on the server before his alarm, so the info page
                // shows them.
                var bob = app.State.User("bob");
                (bob.MedicalInformation, bob.PersonsToNotify, bob.DoctorsToNotify) = ("Diabetes", "Alice +31600000001", "Dr. Smit +31300000001");
            }
            var id = Raise(app, "bob");
            app.Login("alice", "alice123");
            Open(app, id, "Bob");
            Accept(app);
            app.Send("tap button_info");
            var info = app.WaitForScreen("page: RootPage > AlarmUserInfoPage");
            foreach (var text in new[] { "Medical information", "Diabetes", "Persons to notify", "Alice +31600000001", "Doctors to notify", "Dr. Smit +31300000001" })
            {
                Assert.Contains($"Label \"{text}\"", info);
            }
        }

        [Fact]
        public void AnotherRespondersAcceptAndTheActorsResolveShowOnTheOpenPageWithinThePollInterval()
        {
            using var app = new AppSession();
            lock (app.State)
            {
                var carol = app.State.User("carol");
                // Carol is unsuspended and placed near the alarm's coordinates, so she appears as
                // a pin.
                carol.Settings["isSuspended"] = false;
                carol.Location = JsonNode.Parse("{\"coordinates\":{\"lat\":52.08,\"lng\":5.11}}");
            }
            var id = Raise(app, "bob");
            app.Login("alice", "alice123");
            Open(app, id, "Bob");
            // Before she responds, her pin is the active one.
            app.WaitForScreen(s => PinOf(s, "Carol").Contains("pin_active"));

            var watch = Stopwatch.StartNew();
            // Carol answers as a responder through the API; the open page must pick this up on its
            // own poll.
            app.Api("carol", HttpMethod.Put, "/api/alarms/syncresponderalarm", AppSession.Json($"{{\"Id\":{id},\"Response\":1,\"ClientResponseRegisteredOn\":{Now}}}"));
            app.WaitForScreen(s => PinOf(s, "Carol").Contains("pin_responder"));
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10), watch.Elapsed.ToString());

            watch.Restart();
            Resolve(app, "bob", id);
            // The actor's resolve must reach the open page within the same bound.
            app.WaitForScreen("Label \"Alarm ended\"");
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10), watch.Elapsed.ToString());
        }
    }
}
