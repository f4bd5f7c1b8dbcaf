/*
 * Shows a footer whose two sliders are driven by an AlarmSliders helper over injected alarm and
 * absence state. Tapping the fall-detection control runs the settings view's toggle command.
 * Before that, the tap shows a self-dismissing alert if overriding is allowed and fall detection
 * is off. Disposing the view releases the slider helper.
 */
using System;
using System.Reactive.Disposables;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using ReactiveUI;
using SmartApp.Common;
using SmartApp.Components;
using SmartApp.Resources;
using SmartApp.State;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmartApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FooterView : ContentView, IDisposable
    {
        public UserAlarm Alarms { get; set; }
        public UserSettings UserSettings { get; set; }
        public UserSettingsView UserSettingsView { get; set; }
        public Absent Absent { get; set; }
        private readonly CompositeDisposable disposables = new CompositeDisposable();
        private CancellationTokenSource cancelSrc;

        public FooterView()
        {
            // Must run first: UserSettingsView is null until injection fills it, and the next line
            // reads it.
            DI.Inject(this);
            BindingContext = UserSettingsView;
            InitializeComponent();
            // Only after InitializeComponent are the named sliders non-null; keeping the helper
            // here lets Dispose release it.
            disposables.Add(new AlarmSliders(SliderLeft, SliderRight, Alarms, Absent));
        }

        private void FallDetection_Tapped(object sender, EventArgs e)
        {
            // Read before the toggle runs, so the condition reflects the state before this tap.
            if (UserSettings.CanOverrideFallDetection.Value && UserSettings.FallDetectionEnabled.Value == false)
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await DisplayAlertForXSeconds(Strings.fall_detection_warning_pop_up_title, Strings.fall_detection_warning_pop_up_message, Strings.oke_button, 4);
                });
            }
            // A ReactiveCommand runs only when subscribed, and it does not wait for the alert to
            // close.
            UserSettingsView.ToggleFallDetection.Execute().Subscribe();
        }

        #region dispose logic
        public void Dispose()
        {
            disposables.Dispose();
        }
        #endregion
    
        private async Task DisplayAlertForXSeconds(string title, string message, string OKText,
                  int secondsToDismiss)
        {
            cancelSrc = new CancellationTokenSource();
            try
            {
                // With secondsToDismiss 4, the token cancels after four seconds, which ends the
                // await with OperationCanceledException.
                cancelSrc?.CancelAfter(TimeSpan.FromSeconds(secondsToDismiss));
                var config = new AlertConfig()
                {
                    Message = message,
                    OkText = OKText,
                    Title = title
                };
                await UserDialogs.Instance.AlertAsync(config, cancelSrc?.Token);
            }
            catch (OperationCanceledException)
            {

                cancelSrc = new CancellationTokenSource();
            }
        }
    }
}
