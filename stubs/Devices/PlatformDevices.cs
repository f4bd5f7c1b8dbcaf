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
        public static LocationService Location { get; } = new LocationService();
        public static NotificationService Notifications { get; } = new NotificationService();
        public static SoundDevice Sound { get; } = new SoundDevice();
        public static LockScreen LockScreen { get; } = new LockScreen();
        public static PermissionService Permissions { get; } = new PermissionService();
        public static AlarmTimer Timer { get; } = new AlarmTimer();
        public static SmsSender Sms { get; } = new SmsSender();
        public static MotionActivity Motion { get; } = new MotionActivity();
        public static BackgroundRefresh BackgroundRefresh { get; } = new BackgroundRefresh();
        public static AudioRecorder AudioRecording { get; } = new AudioRecorder();
        public static HardwareKey HwKey { get; } = new HardwareKey();
        public static FallService FallService { get; } = new FallService();
        public static VoipService Voip { get; } = new VoipService();
        public static Telrivo2 Telrivo2 { get; } = new Telrivo2();
        public static UpdateInterval UpdateInterval { get; } = new UpdateInterval();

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
