using System;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading;
using SmartApp.Server;
using Xunit;

namespace SmartApp.Tests
{
    [Collection("App")]
    public class ButtonAndIndoorJobTests
    {
        const string Button = "80:E4:DA:70:12:34";
        // The outline of the entities "Meeting room 0.01" and "Office 1.01" in stubs/JavaSdks/Drateza.json.
        const string RoomOutline = "Polygon 52.0903, 5.12; 52.0903, 5.1205; 52.0906, 5.1205; 52.0906, 5.12";

        /// <summary>
        /// Escaping makes dots and brackets in the part count literally. Matches do not overlap.
        /// </summary>
        static int Count(string text, string part) => Regex.Matches(text, Regex.Escape(part)).Count;

        /// <summary>Menu → Bluetooth → Alarm button: the scan.</summary>
        static void ScanForButton(AppSession app)
        {
            app.Send("tap BluetoothSubLabel");
            app.WaitForScreen("dialog ActionSheet");
            app.Send("answer Alarm button");
        }

        /// <summary>Signs in as alice and pairs the button in range from the menu.</summary>
        static void SignInAndPair(AppSession app)
        {
            app.Login("alice", "alice123");
            // The button has to be near before the scan, or the scan ends with "no buttons found".
            app.Send("button near " + Button);
            app.Send("tap hamburger");
            app.WaitForScreen("#BluetoothSubLabel");
            ScanForButton(app);
            // Contains is used because the label holds more than this text.
            app.WaitForScreen(s => AppSession.Line(s, "#BluetoothSubLabel").Contains("Alarm button connected"));
        }

        [Fact]
        public void PairingFindsTheButtonInRangeSaysWhenThereIsNoneAndForgetsIt()
        {
            using var app = new AppSession();
            app.Login("alice", "alice123");
            app.Send("tap hamburger");
            app.WaitForScreen("#BluetoothSubLabel");

            ScanForButton(app);
            app.WaitForOutput("toast: Scan failed: no buttons found");
            // A failed scan leaves the row as it was.
            Assert.Contains("No device connected", AppSession.Line(app.Screen, "#BluetoothSubLabel"));

            app.Send("button near " + Button);
            ScanForButton(app);
            app.WaitForScreen(s => AppSession.Line(s, "#BluetoothSubLabel").Contains("Alarm button connected"));

            app.Send("tap BluetoothSubLabel");
            app.WaitForScreen("Disconnect the current button?");
            app.Send("answer Yes");
            app.WaitForScreen(s => AppSession.Line(s, "#BluetoothSubLabel").Contains("No device connected"));
            app.WaitForOutput("toast: Button disconnected");
        }

        [Fact]
        public void AClickReportsTheButtonToTheServerAndAStalePressDoesNothing()
        {
            using var app = new AppSession();
            SignInAndPair(app);

            // A press the button queued 30 s ago while out of range, then a press now.
            app.Send("button click 30");
            app.Send("button click");
            app.WaitForOutput("toast: Button pressed");
            // Counting starts only after the server has the record from the later press, which was
            // sent after the stale one.
            app.WaitUntil(() => { lock (app.State) { return app.State.Records.Any(r => r.Kind == "push_notification_telrivo"); } });

            // A single toast shows that the stale press was dropped.
            Assert.Equal(1, Count(app.Output, "toast: Button pressed"));
            lock (app.State)
            {
                var record = Assert.Single(app.State.Records, r => r.Kind == "push_notification_telrivo");
                Assert.Equal(app.State.User("alice").Id, record.UserId);
                Assert.Equal(Button, (string)record.Body["DeviceId"]);
                // A click reports the button to the server but raises no alarm.
                Assert.Null(app.State.ActiveAlarm(record.UserId));
            }
        }

        [Fact]
        public void HoldingTheButtonRaisesTheAlarmTypeTheServerSetForIt()
        {
            using var app = new AppSession();
            lock (app.State)
            {
                // Set on the server before sign-in, so the app reads it when it signs in.
                app.State.User("alice").Settings["buttonAlarmType"] = "assistance";
            }
            SignInAndPair(app);

            app.Send("button hold");
            app.WaitUntil(() => { lock (app.State) { return app.State.ActiveAlarm(app.State.User("alice").Id) != null; } });
            lock (app.State)
            {
                Assert.Equal("assistance", app.State.ActiveAlarm(app.State.User("alice").Id).Type);
            }
        }

        [Fact]
        public void DuringAnAlarmTheNearestBeaconOnTheLikeliestFloorGoesToTheServerAndTheMap()
        {
            using var app = new AppSession();
            app.Login("dave", "dave123");
            // The SDK must be initialized before the alarm starts the scanner.
            app.WaitForOutput("DRATEZA: Initialization result: True");
            app.Send("gps 52.0901 5.1204");
            app.Send("slide left");
            var dave = app.State.User("dave").Id;
            app.WaitUntil(() => { lock (app.State) { return app.State.ActiveAlarm(dave) != null; } });

            // The scanner starts with the alarm: the first sighting is repeated until it is ranged.
            var ranged = Count(app.Output, "DRATEZA: current floor");
            app.WaitUntil(() =>
            {
                app.Send("beacon B-002 3");
                // The pause gives each sighting time to be ranged before it is sent again.
                Thread.Sleep(300);
                return Count(app.Output, "DRATEZA: current floor") > ranged;
            });
            // B-101 is nearer but seen once, on the floor with fewer sightings; B-002 is seen twice.
            foreach (var sighting in new[] { "beacon B-101 1", "beacon B-002 2.5" })
            {
                ranged = Count(app.Output, "DRATEZA: current floor");
                app.Send(sighting);
                app.WaitUntil(() => Count(app.Output, "DRATEZA: current floor") > ranged);
            }

            app.WaitUntil(() => { lock (app.State) { return (string)app.State.User(dave).Location?["drateza"]?["beaconCode"] == "B-002"; } });
            // The room the reported beacon names is drawn on the map.
            app.WaitForScreen(RoomOutline);

            app.Send("slide right");
            app.WaitUntil(() => { lock (app.State) { return app.State.ActiveAlarm(dave)?.Type == "emergency"; } });
            lock (app.State)
            {
                // The alarm carries the beacon reported before it was escalated.
                var beacon = app.State.ActiveAlarm(dave).BeaconInfo;
                Assert.Equal("B-002", (string)beacon["beaconCode"]);
                Assert.Equal(0, (int)beacon["floor"]);
                Assert.Equal("hq-0-01", (string)beacon["entityId"]);
                Assert.Equal("hq", (string)beacon["mapId"]);
            }

            // Ten new sightings fill the kept scans: floor 1 is first seen far off but has the nearest reading.
            foreach (var sighting in new[] { "B-101 15", "B-002 5", "B-002 5", "B-002 5", "B-002 5", "B-101 1", "B-101 1", "B-101 1", "B-101 1", "B-101 1" })
            {
                ranged = Count(app.Output, "DRATEZA: current floor");
                app.Send("beacon " + sighting);
                app.WaitUntil(() => Count(app.Output, "DRATEZA: current floor") > ranged);
            }
            // After the ten sightings the kept scans favour floor 1, so B-101 is reported.
            app.WaitUntil(() => { lock (app.State) { return (string)app.State.User(dave).Location?["drateza"]?["beaconCode"] == "B-101"; } });
        }

        [Fact]
        public void TheAlarmPageHighlightsTheEntityTheActorsBeaconNames()
        {
            using var app = new AppSession();
            lock (app.State)
            {
                var alice = app.State.User("alice");
                // Alice's location already names entity hq-1-01. The alarm page draws its outline,
                // which is the same as RoomOutline.
                alice.Location = JsonNode.Parse("{\"coordinates\":{\"lat\":52.09045,\"lng\":5.12025},\"accuracy\":5,\"speed\":0,\"drateza\":" +
                    "{\"beaconCode\":\"B-102\",\"entityId\":\"hq-1-01\",\"entityName\":\"Office 1.01\",\"coordinates\":{\"lat\":52.09045,\"lng\":5.12025},\"floor\":1,\"mapId\":\"hq\"}}");
                // Dave is seeded as a responder, so his app lists Alice's alarm on sign-in.
                app.State.Alarms.Add(new ServerAlarm
                {
                    Id = 1, ActorId = alice.Id, UniqueAlarmIdentifier = Guid.NewGuid(), Type = "emergency", State = "active",
                    Timestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds(), Responders = { new ServerResponder { UserId = app.State.User("dave").Id } }
                });
            }
            app.Login("dave", "dave123");
            app.WaitForOutput("DRATEZA: Initialization result: True");

            app.WaitForScreen("\"Alice\" tap");
            app.Send("tap Alice");
            app.WaitForScreen(s => s.Contains("page: RootPage > AlarmPage") && s.Contains(RoomOutline));
        }
    }
}
