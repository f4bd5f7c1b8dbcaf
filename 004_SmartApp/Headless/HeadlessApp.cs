/*
 * Starts the headless app. It first initializes the headless platform and points ReactiveUI's
 * main-thread scheduler at it, then does the rest on that main thread. There it builds the DI
 * container from the device and glue registrations, and optionally points the settings and
 * tracking logger at a local server. It then installs a push-token handler, creates and activates
 * the App, resolves the background services, sends start, and finally reports the foreground
 * state.
 */
using System;
using Devices;
using Forms.Headless;
using ReactiveUI;
using SmartApp.Common;
using SmartApp.State;

namespace SmartApp.Headless
{
    /// <summary>
    /// The start of the app, in the order the Android head ran it.
    /// </summary>
    public static class HeadlessApp
    {
        public static App App { get; private set; }

        public static App Start(string server = null)
        {
            HeadlessPlatform.Init();
            // Set before any app code runs, so reactive work scheduled during startup lands on the
            // headless main thread.
            RxApp.MainThreadScheduler = HeadlessPlatform.MainThreadScheduler;
            return HeadlessPlatform.RunOnMain(() =>
            {
                App.Initialize();
                DI.Initialize(builder =>
                {
                    PlatformDevices.Register(builder);
                    Glue.Register(builder);
                });
                // With no server, the settings keep whatever environment they already hold.
                if (server != null)
                {
                    var settings = DI.Get<Settings>();
                    settings.ServerEnvironment = API.Environment.Local;
                    settings.LocalServerUrl = server;
                    TrackingTest.Shared.TrackingLogger.Host = server;
                }
                // The push service's token: asked for once, kept by the app in its settings.
                PushToken.RequestTokenHandler = (sender, e) => ((PushToken)sender).OnToken("headless:" + Guid.NewGuid().ToString("N"));
                App = new App();
                App.Activate();
                // Resolved only for the side effects of building it; the instance is discarded.
                DI.Get<BackgroundServices>();
                App.SendStart();
                BackgroundState.currentState.OnNext(EBackgroundState.Foreground);
                return App;
            });
        }
    }
}
