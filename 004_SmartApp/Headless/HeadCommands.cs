using System;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Threading;
using Devices;
using Forms.Headless;
using Newtonsoft.Json.Linq;
using Plugin.BLE;
using SmartApp.Common;
using Stubs.JavaSdks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SmartApp.Headless
{
    /// <summary>
    /// The console commands that stand for the phone's touch screen beyond taps, and for its devices.
    /// </summary>
    public static class HeadCommands
    {
        static double Number(string text) => double.Parse(text, CultureInfo.InvariantCulture);

        public static void Add()
        {
            ConsoleScreen.AddCommand("slide", args => Slide(args[0]));
            ConsoleScreen.AddCommand("gps", args => PlatformDevices.Location.Gps(Number(args[0]), Number(args[1])));
            ConsoleScreen.AddCommand("battery", args => Battery.ChargeLevel = Number(args[0]) > 1 ? Number(args[0]) / 100 : Number(args[0]));
            ConsoleScreen.AddCommand("accel", args => Accelerate(args[0]));
            ConsoleScreen.AddCommand("push", args => Push(string.Join(" ", args)));
            ConsoleScreen.AddCommand("notification", args => PlatformDevices.Notifications.Click(long.Parse(args[0])));
            ConsoleScreen.AddCommand("key", args => PlatformDevices.HwKey.Press());
            ConsoleScreen.AddCommand("button", args => Button(args));
            ConsoleScreen.AddCommand("beacon", args => DratezaSdk.Range(args[0], Number(args[1])));
            ConsoleScreen.AddCommand("net", args => Network(args[0] == "on"));
            ConsoleScreen.AddCommand("deny", args => Deny(args[0]));
            ConsoleScreen.AddCommand("voip", args =>
            {
                if (args[0] == "join") PlatformDevices.Voip.Engine.Join(); else PlatformDevices.Voip.Engine.Leave();
            });
            ConsoleScreen.AddCommand("mic", args => PlatformDevices.AudioRecording.FilePath = args[0]);
            Screen.Drawn = e => e is AlarmSlider slider ? SliderNative.For(slider).Drawn : null;
            ConsoleScreen.AddCommand("state", args => HeadlessPlatform.RunOnMain(() => SmartApp.State.BackgroundState.currentState.OnNext(args[0] == "background" ? EBackgroundState.Background : EBackgroundState.Foreground)));
            ConsoleScreen.AddCommand("badge", args => Badge(args));
            ConsoleScreen.AddCommand("setting", args => Preferences.Set(args[0], args[1]));
        }

        /// <summary>
        /// Replays a trace of accelerometer samples, one "X Y Z" a line (in g); "wait MS" pauses.
        /// </summary>
        static void Accelerate(string file)
        {
            foreach (var line in File.ReadAllLines(file))
            {
                var words = line.Split(new[] { ' ', ',', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 2 && words[0] == "wait")
                {
                    Thread.Sleep((int)Number(words[1]));
                }
                else if (words.Length == 3)
                {
                    Accelerometer.OnReading((float)Number(words[0]), (float)Number(words[1]), (float)Number(words[2]));
                }
            }
        }

        /// <summary>A push message as the push service hands it to the app, shown in full.</summary>
        static void Push(string json)
        {
            var options = Messages.NotificationPresentationOptions.Badge | Messages.NotificationPresentationOptions.Sound |
                Messages.NotificationPresentationOptions.Alert | Messages.NotificationPresentationOptions.List |
                Messages.NotificationPresentationOptions.Banner;
            HeadlessPlatform.RunOnMainAsync(() => DI.Get<Messages>().OnMessageReceived(JObject.Parse(json), options)).GetAwaiter().GetResult();
        }

        /// <summary>
        /// "button near ADDR" puts the alarm button in range; "button click|double|hold [AGE]" presses it, with an AGE
        /// (seconds) a press the button queued while out of range.
        /// </summary>
        static void Button(string[] args)
        {
            if (args[0] == "near")
            {
                TelrivoSdk.ButtonNear(args.Length > 1 ? args[1] : null);
            }
            else
            {
                TelrivoSdk.Press(Enum.Parse<TelrivoPress>(args[0], true), args.Length > 1, args.Length > 1 ? int.Parse(args[1]) : 0);
            }
        }

        static SimulatedBadge _badge;

        /// <summary>"badge near [NAME]" puts the badge in range (name SB-0001 unless given); "badge HEX" has it send a frame with that payload.</summary>
        static void Badge(string[] args)
        {
            if (args[0] == "near")
            {
                _badge = _badge ?? new SimulatedBadge(args.Length > 1 ? args[1] : "SB-0001");
                ((Adapter)CrossBluetoothLE.Current.Adapter).AddAdvertisingDevice(_badge);
            }
            else
            {
                _badge.Send(Convert.FromHexString(args[0]));
            }
        }

        /// <summary>The user takes a permission back in the phone's settings: an Essentials one (e.g. Microphone) or a device one (e.g. Sms).</summary>
        static void Deny(string name)
        {
            if (typeof(Permissions).GetNestedType(name) == null)
            {
                PlatformDevices.Permissions.Deny(name);
                return;
            }
            lock (Permissions.Status)
            {
                Permissions.Status[name] = PermissionStatus.Denied;
            }
        }

        /// <summary>
        /// The phone's network: off, the OS reports no access and no request leaves the phone.
        /// </summary>
        static void Network(bool on)
        {
            API.CreateHttpClient = on ? () => new HttpClient() : () => new HttpClient(new OfflineHandler());
            Connectivity.NetworkAccess = on ? NetworkAccess.Internet : NetworkAccess.None;
        }

        class OfflineHandler : HttpMessageHandler
        {
            protected override System.Threading.Tasks.Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken) =>
                throw new HttpRequestException("no network");
        }

        /// <summary>
        /// Drags the footer's left or right slider from its handle to the far end, as its renderer
        /// reports a finger doing it.
        /// </summary>
        public static void Slide(string side) => HeadlessPlatform.RunOnMain(() =>
        {
            var slider = Screen.Find<AlarmSlider>(side == "left" ? "SliderLeft" : "SliderRight")
                ?? throw new InvalidOperationException("no slider " + side);
            double start = slider.SliderFromLeft ? 1 : slider.Width - 1, end = slider.SliderFromLeft ? slider.Width : 0;
            SliderNative.For(slider).Drag(start, end, slider.Height / 2);
        });
    }

    /// <summary>
    /// The slider's native view, made the first time the slider is drawn or touched, as its renderer would
    /// make it: it keeps what the slider draws and raises the touch events.
    /// </summary>
    public class SliderNative : IAlarmSliderNative
    {
        public string MainText { get; private set; }
        public string BackgroundText { get; private set; }
        public bool Disabled { get; private set; }

        /// <summary>What the slider shows: the label behind its handle, greyed out while disabled.</summary>
        public (string, bool)? Drawn => (BackgroundText, Disabled);

        public static SliderNative For(AlarmSlider slider)
        {
            if (slider.Native is SliderNative native)
            {
                return native;
            }
            native = new SliderNative();
            slider.Native = native;
            slider.Initialize();
            return native;
        }

        public void Drag(double start, double end, double y)
        {
            if ((ShouldTouchStart?.Invoke(start, y) ?? false) && (OnTouchDown?.Invoke(start, y) ?? false))
            {
                OnTouchMove?.Invoke(end, y);
                OnTouchUp?.Invoke(end, y);
            }
        }

        public void SetBackgroundSliderWidth(double width, TimeSpan animationSpeed) { }
        public void SetMainSliderWidth(double width, bool animated = false) { }
        public void SetArrowIcon(AlarmSlider.ArrowIcon icon) { }
        public void SetSliderIcon(AlarmSlider.SliderIcon icon) { }
        public void SetMainLabelOpacity(double opacity) { }
        public void SetMainLabelText(string text) => MainText = text;
        public void SetAppearance(AlarmSlider.SliderAppearanceState appearance, Color color) =>
            Disabled = appearance == AlarmSlider.SliderAppearanceState.LeftDisabled || appearance == AlarmSlider.SliderAppearanceState.RightDisabled;
        public void SetBackgroundLabelOpacity(double opacity) { }
        public void SetBackgroundLabelText(string text) => BackgroundText = text;
        public void SetOffset(double offset, TimeSpan animationDuration) { }

        public event PointerEventHandler OnTouchDown;
        public event PointerEventHandler OnTouchMove;
        public event PointerEventHandler OnTouchUp;
        public event PointerEventHandler ShouldTouchStart;
    }
}
