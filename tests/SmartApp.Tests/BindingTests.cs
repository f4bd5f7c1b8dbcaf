using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Drateza.Geojson;
using Com.Drateza.Maps;
using Com.Drateza.Movinsdk_googlemaps;
using Com.Drateza.Scanner;
using Com.Drateza.Sdk;
using IO.Telrivo.Poiclib;
using Stubs.JavaSdks;
using Xunit;

namespace SmartApp.Tests
{
    /// <summary>The binding parts 001-003 as a caller uses them, against the Java-side stand-ins.</summary>
    [Collection("App")]
    public class BindingTests
    {
        const string Addr = "80:E4:DA:70:00:01";

        /// <summary>
        /// Result uses TrySetResult, so a second terminal callback does not throw.
        /// </summary>
        sealed class ScanCallback : TelrivoScanWizard.Callback
        {
            public readonly List<string> Steps = new List<string>();
            public readonly TaskCompletionSource<string> Result = new TaskCompletionSource<string>();

            public override void OnDiscovered(TelrivoScanWizard wizard, string bdAddr, int rssi, bool isPrivateMode, int revision) => Steps.Add("discovered " + bdAddr);
            public override void OnBLEConnected(TelrivoScanWizard wizard, string bdAddr) => Steps.Add("connected " + bdAddr);
            public override void OnCompleted(TelrivoScanWizard wizard, TelrivoButton button) => Result.TrySetResult("completed " + button.BdAddr);
            public override void OnFailed(TelrivoScanWizard wizard, int code) => Result.TrySetResult("failed " + code);

            public string Run(TelrivoScanWizard wizard, ITelrivoButtonListener listener = null)
            {
                wizard.Start(this, listener);
                // Waits at most 10 s. "timeout" fails the assert with a readable value instead of
                // hanging the test.
                return Result.Task.Wait(TimeSpan.FromSeconds(10)) ? Result.Task.Result : "timeout";
            }
        }

        sealed class ButtonListener : TelrivoButtonAdapter
        {
            public readonly List<string> Presses = new List<string>();

            public override void OnButtonSingleOrDoubleClickOrHold(TelrivoButton button, bool wasQueued, int timeDiff, bool isSingleClick, bool isDoubleClick, bool isHold) =>
                Presses.Add($"{button.BdAddr} single {isSingleClick} double {isDoubleClick} hold {isHold} queued {wasQueued}");
        }

        sealed class SdkCallback : Java.Lang.Object, IDratezaSDKCallback
        {
            /// <summary>
            /// Stays null until Initialized runs. That tells "never called" apart from false, and
            /// the asserts fail on null.
            /// </summary>
            public bool? Result;

            public void Initialized(bool p0, Java.Lang.Exception p1) => Result = p0;
        }

        sealed class Success : Java.Lang.Object, ISuccessListener
        {
            public bool? Result;

            public void OnResult(bool p0, Java.Lang.Exception p1) => Result = p0;
        }

        sealed class ScannerListener : Java.Lang.Object, IDratezaBeaconScannerListener
        {
            public readonly List<DratezaRangedBeacon> Ranged = new List<DratezaRangedBeacon>();

            public void DidChangeNearestBeacon(DratezaBeaconScanner p0, DratezaRangedBeacon p1) { }
            public void DidRangeBeacons(DratezaBeaconScanner p0, IList<DratezaRangedBeacon> p1) => Ranged.AddRange(p1);
            public bool IsValidNearestBeacon(DratezaBeaconScanner p0, DratezaRangedBeacon p1) => true;
        }

        [Fact]
        public void ScanWizardPairsTheButtonInRangeAndItsPressesReachTheListener()
        {
            JavaSdks.Register();
            TelrivoManager.Init(null, "app", "secret");
            var manager = TelrivoManager.Manager;
            // No button is near yet, so the scan fails with NoButtonsFoundDuringScan.
            Assert.Equal("failed " + TelrivoScanWizard.ErrorCode.NoButtonsFoundDuringScan, new ScanCallback().Run(manager.ScanWizard));
            TelrivoSdk.BluetoothOn = false;
            TelrivoSdk.ButtonNear(Addr);
            // Bluetooth being off wins over a button in range.
            Assert.Equal("failed " + TelrivoScanWizard.ErrorCode.BluetoothOff, new ScanCallback().Run(manager.ScanWizard));

            TelrivoSdk.BluetoothOn = true;
            var scan = new ScanCallback();
            var listener = new ButtonListener();
            Assert.Equal("completed " + Addr, scan.Run(manager.ScanWizard, listener));
            Assert.Equal(new[] { "discovered " + Addr, "connected " + Addr }, scan.Steps);
            Assert.Equal(Addr, manager.KnownButtons.Single().BdAddr);
            // Press returns true only when a paired button takes it. The queued flag passed here
            // reaches the listener as "queued True".
            Assert.True(TelrivoSdk.Press(TelrivoPress.Double, true, 4));
            Assert.Equal(new[] { Addr + " single False double True hold False queued True" }, listener.Presses);

            manager.ForgetButton(manager.KnownButtons.Single());
            // Once forgotten, the button takes no press, and Press returns false.
            Assert.False(TelrivoSdk.Press(TelrivoPress.Click));
            // Pairing goes through ScanWizard; the manager's StartScan is expected to throw here.
            Assert.Throws<Java.Lang.NoSuchMethodError>(() => manager.StartScan());
        }

        [Fact]
        public void InitializedSdkGivesItsMapAndTheScannerRangesItsBeacons()
        {
            JavaSdks.Register();
            var refused = new SdkCallback();
            // Without a key, initialization reports false.
            DratezaSDK.Initialize("customer", "", null, refused);
            Assert.False(refused.Result);
            var initialized = new SdkCallback();
            DratezaSDK.Initialize("customer", "key", null, initialized);
            Assert.True(initialized.Result);

            var map = DratezaSDK.GetMap("hq");
            Assert.Equal("Head office", map.Name);
            // A radius of 1 around this point finds only "Office 1.01"; Single throws on none or
            // several.
            var room = map.GetEntitiesInShape(new GeoLatLng(52.09045, 5.12025), 1).Single();
            Assert.Equal(("Office 1.01", "Room", 4), (room.Name, room.BaseType, ((GeoLinearRing)room.Geometry).Points.Count));
            Assert.Equal(0, map.Geometry.DistanceToPoint(room.Center));

            var scanner = DratezaSDK.BeaconScanner;
            var added = new Success();
            scanner.AddMap(map, added);
            Assert.True(added.Result);
            var listener = new ScannerListener();
            scanner.Start(listener);
            // Range returns true only while a started scanner takes the sighting, and false after
            // Stop.
            Assert.True(DratezaSdk.Range("B-101", 2.5));
            var ranged = Assert.Single(listener.Ranged);
            Assert.Equal(("B-101", 1, 2.5, 52.09015), (ranged.Beacon.BeaconCode, ranged.Beacon.Floor, ranged.Distance, ranged.Beacon.Coordinates.Lat));
            scanner.Stop(listener);
            Assert.False(DratezaSdk.Range("B-101", 2.5));
        }

        [Fact]
        public void MapFragmentKeepsItsMapAndFloor()
        {
            JavaSdks.Register();
            DratezaSDK.Initialize("customer", "key", null, new SdkCallback());
            // Floor is held as a double, so the check compares with 1.0.
            var fragment = new DratezaSupportMapFragment { DratezaMap = DratezaSDK.Maps[0], Floor = 1 };
            Assert.Equal(("hq", 1.0), (fragment.DratezaMap.Id, fragment.Floor));
        }
    }
}
