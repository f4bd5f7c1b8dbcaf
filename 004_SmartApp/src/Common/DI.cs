/*
 * Builds one static Autofac container from the shared registrations plus a platform callback, and
 * exposes it through Get and Inject. Initialize has to run first, because until then the container
 * field is null and both calls throw. Most types are SingleInstance, so every resolve returns one
 * shared object. BackgroundServices, LoginPage, SuspendedPage, Settings, AlarmAudioPlayer and
 * SoundMessagePlayer get a new instance per resolve.
 */
using Autofac;
using SmartApp.Logic;
using SmartApp.Logic.FallReporter;
using SmartApp.Logic.SmartBadge;
using SmartApp.State;
using SmartApp.Views;
using System;

namespace SmartApp.Common {

    public class DI {

        /// <summary>
        /// Set only by Initialize; calling it again replaces the container, and singletons from the
        /// old one are not carried over.
        /// </summary>
        private static IContainer container;

        /// <summary>
        /// Initial Dependency Injection initialization
        /// </summary>
        /// <param name="platformRegistration"></param>
        public static void Initialize(Action<ContainerBuilder> platformRegistration) {
            var builder = new ContainerBuilder();

            builder.RegisterType<BackgroundServices>();
            // AsImplementedInterfaces exposes BackgroundState only under its interfaces, so
            // resolving the concrete type fails.
            builder.RegisterType<BackgroundState>().AsImplementedInterfaces().SingleInstance();
            builder.RegisterType<Messages>().SingleInstance();
            builder.RegisterType<UpdateSender>().SingleInstance();
            builder.RegisterType<PushToken>().SingleInstance();
            builder.RegisterType<LocationTracker>().SingleInstance();
            builder.RegisterType<MotionTracker>().SingleInstance();
            builder.RegisterType<Absent>().SingleInstance();
            builder.RegisterType<Status>().SingleInstance();
            builder.RegisterType<IncomingAlarms>().SingleInstance();
            builder.RegisterType<Friends>().SingleInstance();
            builder.RegisterType<Responders>().SingleInstance();
            builder.RegisterType<Observer>().SingleInstance();
            builder.RegisterType<Alerts>().SingleInstance();
            builder.RegisterType<Voip>().SingleInstance();
            builder.RegisterType<LoginPage>();
            builder.RegisterType<SuspendedPage>();
            builder.RegisterType<ActiveAlarmCircle>().SingleInstance();
            builder.RegisterType<NotificationProfile>().SingleInstance();
            builder.RegisterType<NotificationProfileSending>().SingleInstance();
            builder.RegisterType<AlarmSound>().SingleInstance();
            builder.RegisterType<AlarmRecording>().SingleInstance();
            builder.RegisterType<SoundPlayer>().SingleInstance();
            builder.RegisterType<UserSettings>().SingleInstance();
            builder.RegisterType<UserSettingsView>().SingleInstance();
            builder.RegisterType<Clock>().SingleInstance();
            builder.RegisterType<UserAlarm>().SingleInstance();
            builder.RegisterType<UserSession>().SingleInstance();
            builder.RegisterType<Telrivo>().SingleInstance();
            builder.RegisterType<Drateza>().SingleInstance();
            // Per-dependency, so each consumer, such as the HwKey singleton, receives its own
            // Settings object.
            builder.RegisterType<Settings>();
            builder.RegisterType<AlarmAudioPlayer>();
            builder.RegisterType<API>().SingleInstance();
            builder.RegisterType<SoundMessagePlayer>();
            builder.RegisterType<StateRetriever>().SingleInstance();
            builder.RegisterType<FallDetection>().SingleInstance();
            builder.RegisterType<FallReporter>().SingleInstance();

            builder.RegisterType<BLEController>().SingleInstance();
            builder.RegisterType<Charging>().SingleInstance();

            builder.RegisterType <PreAlarmGenerator>().SingleInstance();
            builder.RegisterType<MessageBuffer>().SingleInstance();
            builder.RegisterType<PreAlarmManDown>().SingleInstance();
            builder.RegisterType<PreAlarmManual>().SingleInstance();
            builder.RegisterType<LocationManagerSettings>().SingleInstance();

            builder.RegisterType<PermissionChecker>().SingleInstance();

            builder.RegisterType<HwKey>().SingleInstance();


            builder.RegisterType<ActivePageView>().SingleInstance();

            // Runs after the shared registrations, so a platform registration of the same service
            // wins, because Autofac resolves the last one registered. HwKey needs an ILocalHWKey
            // that no line above registers, so it must be supplied here.
            platformRegistration(builder);
            container = builder.Build();
        }

        public static T Get<T>() {
            // Throws if T, or any constructor dependency of T, is not registered.
            return container.Resolve<T>();
        }

        public static void Inject<T>(T inject) {
            // Fills resolvable properties on an object the container did not create.
            container.InjectProperties(inject);
        }
    }
}
