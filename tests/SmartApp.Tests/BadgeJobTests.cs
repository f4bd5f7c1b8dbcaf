using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using SmartApp.Server;
using Xunit;

namespace SmartApp.Tests
{
    /// <summary>
    /// Being in the "App" collection makes xUnit run these tests one at a time with the other app
    /// tests, never in parallel with them.
    /// </summary>
    [Collection("App")]
    public class BadgeJobTests
    {
        /// <summary>Menu → Bluetooth → Badge: the scan's sheet lists the badge put in range, picking it connects.</summary>
        static void Connect(AppSession app)
        {
            // The badge has to be in range before the scan, or the "Devices found" sheet awaited
            // below would not list SB-0001.
            app.Send("badge near");
            app.Send("tap hamburger");
            app.WaitForScreen("#BluetoothSubLabel \"No device connected\"");
            app.Send("tap BluetoothSubLabel");
            app.WaitForScreen("dialog ActionSheet \"Connect a device\"");
            app.Send("answer Badge");
            // The whole sheet is matched, so a second device in the list or another title fails
            // this wait.
            app.WaitForScreen("dialog ActionSheet \"Devices found\" \"\": SB-0001 | Cancel");
            app.Send("answer SB-0001");
            app.WaitForScreen("#BluetoothSubLabel \"SB-0001 connected\"");
        }

        static Guid StoredBadge(AppSession app) =>
            Guid.Parse(app.Preference("BadgeGuid"));

        /// <summary>Sends the command and waits until the badge writes this line after it.</summary>
        static void SendAndAwait(AppSession app, string command, string badgeLine)
        {
            // Only output written after this offset counts. Without it, an identical badge line
            // from an earlier step would satisfy the wait at once.
            var from = app.Output.Length;
            app.Send(command);
            // Ordinal comparison, so the badge line must match exactly, case included.
            app.WaitUntil(() => app.Output.IndexOf("[badge] " + badgeLine, from, StringComparison.Ordinal) >= 0);
        }

        [Fact]
        public void APickedBadgeIsKeptReconnectsAfterARestartAndIsDisconnectedFromTheSameRow()
        {
            using var app = new AppSession();
            app.Login("alice", "alice123");
            Connect(app);
            // A non-empty Guid in the preferences shows the picked badge was kept.
            Assert.NotEqual(Guid.Empty, StoredBadge(app));

            // After a restart the kept badge is reported as lost until it is put in range again.
            // It then reconnects without a new scan.
            app.Restart();
            app.WaitForScreen("page: RootPage");
            app.Send("tap hamburger");
            app.WaitForScreen("#BluetoothSubLabel \"Connection to SB-0001 lost\"");
            app.Send("badge near");
            app.WaitForScreen("#BluetoothSubLabel \"SB-0001 connected\"");

            // While a badge is connected, the same row asks to disconnect instead of scanning.
            app.Send("tap BluetoothSubLabel");
            app.WaitForScreen("dialog Confirm \"Disconnect\"");
            app.Send("answer Yes");
            app.WaitForScreen("#BluetoothSubLabel \"No device connected\"");
            // Disconnecting resets the kept badge to Guid.Empty.
            Assert.Equal(Guid.Empty, StoredBadge(app));
        }

        [Fact]
        public void TheBadgeGetsTheUsersNameAndConfigurationAndAChangedSettingAgain()
        {
            using var app = new AppSession();
            app.Login("alice", "alice123");
            Connect(app);
            app.WaitForOutput("[badge] SetUserName Alice");
            app.WaitForOutput("[badge] ConfigurationManual 01010101");
            app.WaitForOutput("[badge] ConfigurationAutomatic 01");
            app.WaitForOutput("[badge] ConfigurationDoubleTap 010101773201");
            app.WaitForOutput("[badge] ServerlinkRestored");

            // The awaited configuration differs from the one sent at connect only in its first two
            // digits. The offset taken in SendAndAwait keeps the connect's line from counting.
            SendAndAwait(app, "tap doubletap_on", "ConfigurationDoubleTap 000101773201");
            app.WaitForScreen("ToggleButton \"doubletap_off\" off");
        }

        /// <summary>One alarm per session: an alarm raised right after a resolve races with that resolve in UserAlarm and StateRetriever.</summary>
        static AppSession ConnectedWithAFix(out Func<ServerAlarm> last)
        {
            // The caller owns the session and disposes it with its using.
            var app = new AppSession();
            app.Login("alice", "alice123");
            app.Send("gps 52.0907 5.1214");
            Connect(app);
            // Alarms is read under the same lock the other tests take on State. The delegate
            // returns null until the server holds an alarm.
            last = () => { lock (app.State) return app.State.Alarms.LastOrDefault(); };
            return app;
        }

        [Fact]
        public void BadgeButtonsRaiseEscalateAndResetTheOwnAlarmWhichTheBadgeMirrors()
        {
            using var app = ConnectedWithAFix(out var last);
            SendAndAwait(app, "badge 022101250000000000FF", "ManualAssistanceAlarm");
            // The property pattern is false on null, so the wait keeps polling until the first
            // alarm exists.
            app.WaitUntil(() => last() is { State: "active", Type: "assistance" });
            app.WaitForScreen("\"Slide to end the assistance request\"");
            app.WaitForOutput("Alice - Assistance Active - Succeeded");

            SendAndAwait(app, "badge 022102200000000000FF", "ManualEmergencyAlarm");
            // Only "not resolved" is checked for the emergency, not one exact state.
            app.WaitUntil(() => last() is { Type: "emergency" } a && a.State != "resolved");
            app.WaitForOutput("[badge] response 02 ok");

            SendAndAwait(app, "badge 022103520000000000FF", "ResetActiveAlarm");
            // An alarm already exists at this point, so last() is not null here.
            app.WaitUntil(() => last().State == "resolved");

            // No badge line is awaited for this press. Its effect is the server's push record for
            // user 1.
            app.Send("badge 022104600000000000FF");
            app.WaitUntil(() => { lock (app.State) return app.State.Records.Any(r => r.Kind == "push_notification_badge" && r.UserId == 1); });
        }

        [Fact]
        public void AManDownFromTheBadgeRaisesAManDownAlarm()
        {
            using var app = ConnectedWithAFix(out var last);
            SendAndAwait(app, "badge 022101350000000000FF", "ManDownAlarm");
            app.WaitUntil(() => last() is { State: "active", Type: "manDown" });
            app.WaitForScreen("\"Slide to end the emergency alarm\"");
        }

        [Fact]
        public void ImagesAndFirmwareFromTheDebugPageReachTheBadgeInFull()
        {
            var folder = TestData.NewFolder();
            // Each zip holds entries "1.sb" to "n.sb", and entry n has 50 + n bytes. For example,
            // entry 2 of rightFont has 52 bytes, with byte i = i * 2 + 9. The hex strings come
            // back in entry order.
            var files = new[] { ("rightFont", 2), ("rightIcons", 3), ("sbhead", 1), ("Firmware", 3) }.ToDictionary(f => f.Item1, f =>
            {
                using var zip = ZipFile.Open(Path.Combine(folder, f.Item1), ZipArchiveMode.Create);
                return Enumerable.Range(1, f.Item2).Select(n =>
                {
                    // Adding the name length keeps rightIcons and Firmware apart: both have 3
                    // entries, but their names are 10 and 8 long. The byte cast wraps values above
                    // 255.
                    var bytes = Enumerable.Range(0, 50 + n).Select(i => (byte)(i * n + f.Item1.Length)).ToArray();
                    using (var entry = zip.CreateEntry(n + ".sb").Open())
                    {
                        entry.Write(bytes);
                    }
                    return string.Concat(bytes.Select(b => b.ToString("X2")));
                }).ToList();
            });
            // Binding port 0 lets the OS pick a free port. The listener is stopped so the FTP
            // server can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The test needs python3 at this path with the pyftpdlib module.
            using var ftp = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                $"-m pyftpdlib -i 127.0.0.1 -p {port} -d \"{folder}\" -u \"<FTP_USER_NAME>\" -P \"<FTP_PASSWORD>\"") { RedirectStandardError = true });
            // Stderr is drained as it comes, so the server never blocks on a full pipe.
            ftp.BeginErrorReadLine();
            try
            {
                using var app = new AppSession();
                app.Login("alice", "alice123");
                Connect(app);
                app.Send("setting badge_ftp_host 127.0.0.1:" + port);
                app.Send("tap Help");
                // The version text is read from the screen, so the tap names the row whatever the
                // version is.
                var version = Regex.Match(app.WaitForScreen("Label \"Version "), "Label \"(Version [^\"]*)\"").Groups[1].Value;
                app.Send("tap " + version);
                app.WaitForScreen("dialog Prompt");
                app.Send("answer DEBUG_PASSWORD_PLACEHOLDER");
                app.WaitForScreen("page: RootPage > DebugPage");

                app.Send("tap Upload badge images");
                // Waiting for the last icon entry means the images are done before the firmware
                // upload starts.
                app.WaitForOutput("[badge] ImageDownloadData 0011" + files["rightIcons"][2]);
                app.Send("tap Upload badge firmware");
                app.WaitForOutput("[badge] Firmware " + files["Firmware"][2]);

                // Only badge lines from FontDownloadStart on count, which drops the lines written
                // at connect.
                var got = app.Output.Split('\n').Where(l => l.StartsWith("[badge] ")).Select(l => l.Trim()).SkipWhile(l => !l.StartsWith("[badge] FontDownloadStart")).ToList();
                // Expected order: fonts, the image start, images, the header, then firmware, each
                // in entry order.
                var expected = new[] { "[badge] FontDownloadStart 00" }.Concat(files["rightFont"].Select(h => "[badge] FontDownload 0011" + h))
                    .Append("[badge] ImageDownload 00").Concat(files["rightIcons"].Select(h => "[badge] ImageDownloadData 0011" + h))
                    .Concat(files["sbhead"].Select(h => "[badge] FirmwareHeader " + h)).Concat(files["Firmware"].Select(h => "[badge] Firmware " + h));
                // Response lines come between the data lines, so they are left out of the
                // comparison.
                Assert.Equal(expected, got.Where(l => !l.StartsWith("[badge] response")));
            }
            finally
            {
                // Killed in finally, so the server never outlives a failed test.
                ftp.Kill();
            }
        }
    }
}
