// Stand-in for the registrations an Android head makes for the app's platform interfaces:
// one instance per device, reachable here for the console and the tests.
using System;
using Autofac;
using SmartApp.Common;
using SmartApp.Logic;
using SmartApp.Logic.FallReporter;
using SmartApp.Model.Interfaces;
using SmartApp.State;

namespace Devices
{
    public static class PlatformDevices
    {
        public static LocationService Location { get; private set; }
        public static NotificationService Notifications { get; private set; }
        public static SoundDevice Sound { get; private set; }
        public static LockScreen LockScreen { get; private set; }
        public static PermissionService Permissions { get; private set; }
        public static AlarmTimer Timer { get; private set; }
        public static SmsSender Sms { get; private set; }
        public static MotionActivity Motion { get; private set; }
        public static BackgroundRefresh BackgroundRefresh { get; private set; }
        public static AudioRecorder AudioRecording { get; private set; }
        public static HardwareKey HwKey { get; private set; }
        public static FallService FallService { get; private set; }
        public static VoipService Voip { get; private set; }
        public static Telrivo2 Telrivo2 { get; private set; }
        public static UpdateInterval UpdateInterval { get; private set; }

        static PlatformDevices()
        {
            Reset();
        }

        /// <summary>
        /// Fresh devices for a new start of the app in the same process.
        /// </summary>
        public static void Reset()
        {
            Location = new LocationService();
            Notifications = new NotificationService();
            Sound = new SoundDevice();
            LockScreen = new LockScreen();
            Permissions = new PermissionService();
            Timer = new AlarmTimer();
            Sms = new SmsSender();
            Motion = new MotionActivity();
            BackgroundRefresh = new BackgroundRefresh();
            AudioRecording = new AudioRecorder();
            HwKey = new HardwareKey();
            FallService = new FallService();
            Voip = new VoipService();
            Telrivo2 = new Telrivo2();
            UpdateInterval = new UpdateInterval();
        }

        public static void Register(ContainerBuilder builder)
        {
            builder.RegisterInstance(Location).As<ILocalLocationService>();
            builder.RegisterInstance(Notifications).As<ILocalNotificationService>();
            builder.RegisterInstance(Sound).As<SoundPlayer.ILocalSound>();
            builder.RegisterInstance(LockScreen).As<ILocalLockScreen>();
            builder.RegisterInstance(Permissions).As<ILocalPermissionService>();
            builder.RegisterInstance(Timer).As<ILocalTimer>();
            builder.RegisterInstance(Sms).As<ILocalSMSSender>();
            builder.RegisterInstance(Motion).As<IMotionActivityService>().As<ILocalMotionActivityDataManager>();
            builder.RegisterInstance(BackgroundRefresh).As<IBackgroundAppRefresh>();
            builder.RegisterInstance(AudioRecording).As<AlarmRecording.ILocalAudioRecording>();
            builder.RegisterInstance(HwKey).As<ILocalHWKey>();
            builder.RegisterInstance(FallService).As<IServiceHandler>();
            builder.RegisterInstance(Voip).As<ILocalVoip>();
            builder.RegisterInstance(Voip.CreateInstance).As<ILocalAgoraRtcEngine>();
            builder.RegisterInstance(Telrivo2).As<Telrivo.ILocalTelrivo2>();
            builder.RegisterInstance(UpdateInterval).As<IUpdateInterval>();
        }

        internal static void Log(string device, string text)
        {
            Console.WriteLine($"[{device}] {text}");
        }
    }
}
