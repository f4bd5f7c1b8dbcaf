/*
 * Sets up the app shell. The constructor shows a splash page and registers an activation callback.
 * Once Activate runs, that callback follows UserSession.State on the main thread and swaps the
 * main page for the login, suspended or root page. SetMainPage pairs deactivating the outgoing
 * page with activating the incoming one. Activate injects dependencies, activates, then normalizes
 * stored Settings. The lifecycle overrides log startup, start App Center and release the proximity
 * wake lock on sleep.
 */
using System;
using System.Reactive.Disposables;
using ReactiveUI;
using System.Reactive.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using SmartApp.State;
using SmartApp.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using SmartApp.Common;
using SmartApp.Model.Interfaces;

namespace SmartApp
{
    public partial class App : Application, IActivatableSource
    {
        public const string AppDataScheme = "fenvera";
        public const string AppHost = "fenvera.example";
        public const string AppPathPrefix = "/app";

        public UserSession UserSession { get; set; }
        public ILocalLockScreen LocalLockScreen { get; set; }
        public ILocalLocationService LocalLocatonTracker { get; set; }

        public Activatable Activatable { get; } = new Activatable();

        public App()
        {
            Xamarin.Forms.PlatformConfiguration.AndroidSpecific.Application.UseWindowSoftInputModeAdjust(Application.Current.On<Xamarin.Forms.PlatformConfiguration.Android>(), Xamarin.Forms.PlatformConfiguration.AndroidSpecific.WindowSoftInputModeAdjust.Resize);
            InitializeComponent();
            // The splash page stays visible until the first session state arrives after
            // activation.
            SetMainPage(new SplashPage());
            Activatable.WhenActivated = disposables =>
            {
                {
                    // ObserveOn marshals every state change to the UI thread, because assigning
                    // MainPage from a background thread is not allowed.
                    UserSession.State.ObserveOn(RxApp.MainThreadScheduler).Subscribe(state =>
                    {
                        (MainPage as IDisposable)?.Dispose();
                        switch (state)
                        {
                            case UserSession.ESessionState.SignedOut:
                                SetMainPage(DI.Get<LoginPage>());
                                break;
                            case UserSession.ESessionState.Suspended:
                                SetMainPage(DI.Get<SuspendedPage>());
                                break;
                            case UserSession.ESessionState.SignedIn:
                            default:
                                // Order matters! -> first, set the page
                                SetMainPage(new RootPage());
                                // second permissions should be requested
                                #pragma warning disable 4014
                                Xamarin.Forms.Device.InvokeOnMainThreadAsync(async () =>
                                {
                                    // Fire-and-forget: warning 4014 is suppressed because nothing
                                    // awaits this task, so the subscription callback returns right
                                    // after the root page is set.
                                    await DI.Get<PermissionChecker>().CheckAllPermissionsValid();
                                });
                                #pragma warning restore 4014
                                break;
                        }
                    }).DisposeWith(disposables);
                    
                    // When the activation scope is disposed, the current page is disposed too,
                    // matching the per-switch disposal above.
                    disposables.Add(Disposable.Create(
                        () =>
                        {
                            (MainPage as IDisposable)?.Dispose();
                        }));
                }
            };
        }

        /// <summary>
        /// The outgoing page is deactivated before the swap and the incoming one activated after
        /// it, so at most one page is active at a time.
        /// </summary>
        private void SetMainPage(Page page)
        {
            (MainPage as IActivatableSource)?.Activatable.Deactivate();
            MainPage = page;
            (MainPage as IActivatableSource)?.Activatable.Activate();
        }

        public void Activate()
        {
            // Injection runs before Activatable.Activate, because the activation callback reads
            // UserSession as soon as it runs.
            DI.Inject(this);
            Activatable.Activate();

            var settings = DI.Get<Settings>();
            settings.UpdateRate = DI.Get<IUpdateInterval>().GetUpdateIntervalRate();

            // If BuildString is not numeric, TryParse leaves appBuild at 0, which satisfies the
            // check below and triggers the reset.
            int.TryParse(AppInfo.BuildString, out var appBuild);
            if (settings.AppVersion == "" || appBuild <= 51)
            {
                // Reset the settings for old builds as well as in the case a clear data is issued, because the user is no longer logged in
                // and has no data on it
                settings.CurrentAlarmId = -1;
                // Collections are stored as serialized JSON arrays, so each is reset to an empty
                // array string rather than null.
                settings.Friends = "[]";
                settings.Observer = "[]";
                settings.Alarms = "[]";
                settings.Alerts = "[]";
                settings.Circles = "[]";
                settings.Responders = "[]";
            }

            // These run on every activation, so the absence flags always start cleared.
            settings.AppVersion = AppInfo.VersionString;
            settings.IsAbsent = false;
            settings.CanOverrideIsAbsent = false;
            settings.AbsentDuringCharging = false;
        }

        public static void Initialize()
        {
            // Property names are camel-cased for every JsonConvert call that uses the default
            // settings.
            JsonConvert.DefaultSettings = () => new JsonSerializerSettings { ContractResolver = new CamelCasePropertyNamesContractResolver() };
        }
        
        
        protected override void OnStart()
        {
            TrackingTest.Shared.TrackingLogger.Log(new TrackingTest.Shared.Events.StartEvent());
            AppCenter.Start("ios=<ios-app-secret>;android=<android-app-secret>;uwp=", typeof(Analytics), typeof(Crashes));
        }

        protected override void OnSleep()
        {
            // LocalLockScreen may never have been assigned, so sleeping without it does nothing.
            if (LocalLockScreen != null)
            {
                LocalLockScreen.DisableProximityWakeLock();
            }
        }
    }
}
