using Acr.UserDialogs;
using SmartApp.Common;
using SmartApp.Logic;
using SmartApp.Model;
using SmartApp.Model.Enum;
using SmartApp.Resources;
using SmartApp.State;
using SmartApp.Utility;
using SmartApp.Utility.UserDialogsEx;
using SmartApp.ViewModels;
using System;
using System.Reactive;
using ReactiveUI;
using ReactiveUI.XamForms;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Forms.Xaml;

namespace SmartApp.Views
{
    public partial class AlarmPage : ContentPage, IHeaderInfoSource, IActivatableSource
    {
        private EContentPage lastPage;

        public readonly IncomingAlarm Alarm;
        public Activatable Activatable { get; } = new Activatable();
        private readonly ReactiveCommand<IncomingAlarm, Unit> Escalate;
        public BehaviorSubject<bool> HideDetails = new BehaviorSubject<bool>(false);
        public LocationTracker LocationTracker { get; set; }
        public IncomingAlarms Alarms { get; set; }
        public API API { get; set; }
        public Voip Voip { get; set; }
        public Alerts Alerts { get; set; }
        public UserAlarm UserAlarm { get; set; }
        public UserSession UserSession { get; set; }
        public AlarmAudioPlayer AlarmAudioPlayer { get; set; }
        public Drateza Drateza { get; set; }
        public Settings Settings { get; set; }
        public Lazy<MessageBuffer> MessageBuffer { get; set; }
        public Clock Clock { get; set; }
        public ActivePageView ActivePage { get; set; }
        public PermissionChecker PermissionChecker { get; set; }

        public AlarmPage(IncomingAlarm alarm)
        {
            DI.Inject(this);

            Alarm = alarm;

            // The parameter shadows the Alarm field, so the escalated alarm is whatever Execute
            // receives.
            Escalate = ReactiveCommand.CreateFromTask<IncomingAlarm, Unit>(Alarm =>
            {
                LoadingEx.ShowLoadingSpinner(UserDialogs.Instance, Strings.Escalating);
                return API.SosEscalateAlarm(Alarm)
                    .Do(_ =>
                    {
                        // The spinner is hidden only when the API emits a value; on an error it is
                        // left showing.
                        Alerts.DisplayInfoAlert(string.Format(Strings.escalate_ok, Alarm.Actor.DisplayName), true);
                        LoadingEx.HideLoadingSpinner(UserDialogs.Instance);
                    }).ToTask();
            });

            InitializeComponent();

            var Accept = ReactiveCommand.CreateFromTask(() =>
            {
                return UserAlarm.AcceptAlarm(Alarm.Id)
                    .Catch((Func<Exception, IObservable<Unit>>)(err => Observable.Start(() =>
                    {
                        if (err is AlreadyClosedAlarmException)
                        {
                            SimpleEx.ShowSimple(UserDialogs.Instance, Strings.AlarmAlreadyClosed);
                        }
                        else
                        {
                            SimpleEx.ShowSimple(UserDialogs.Instance, Strings.failed_to_accept_alarm);
                        }
                    })))
                    .ToTask();
            });

            var Reject = ReactiveCommand.CreateFromTask(() =>
            {
                // The rejection runs after the spinner is shown, and the spinner is hidden whether
                // it succeeds or fails.
                return LoadingEx.ShowLoadingSpinner(UserDialogs.Instance, text: Strings.RejectingAlarm)
                    .Select(_ => UserAlarm.RejectAlarm(Alarm.Id))
                    .FinallyAsync(LoadingEx.HideLoadingSpinner)
                    .ToTask();
            });

            Activatable.WhenActivated = d =>
            {
                // Re-initialises the map each time the actor changes while the page is active.
                this.WhenAnyValue(page => page.Alarm.Actor)
                    .Subscribe(actor => MapInit(actor))
                    .DisposeWith(d);

                // Calls OnAppearing every second while active, so lastPage is overwritten with the
                // current active page on each tick and the alarm gets an extra update each second.
                Observable.Interval(TimeSpan.FromSeconds(1))
                    .Subscribe(_ => OnAppearing())
                    .DisposeWith(d);
            };
        }

        public IHeaderInfo HeaderInfo => new AlarmPageHeaderInfo(this, Clock);

        protected override void OnAppearing()
        {
            // Remembered before this page marks itself active, so OnDisappearing can restore it
            // and refresh the matching data.
            lastPage = ActivePage.CurrentActivePage;
            Device.BeginInvokeOnMainThread(async () => await Alarms.ExtraUpdateForAlarm(Alarm.Id));
            ActivePage.SetActivePage(EContentPage.AlarmPage);
        }

        protected override void OnDisappearing()
        {
            // The voice call is kept when the user is in an alarm, so leaving the page does not
            // drop it.
            if (!UserAlarm.IsInAlarm)
            {
                Voip.StopVoipCall();
            }

            var stateRetriever = DI.Get<StateRetriever>();

            // Only these three earlier pages trigger a background refresh on leaving; any other
            // value just restores the active page.
            switch (lastPage)
            {
                case EContentPage.AlarmCirclePage:
                    Task.Run(async () => await stateRetriever.GetAndProcessCurrentAlarmCircle(forceBatteryFetch: true));
                    break;
                case EContentPage.FriendsPage:
                    Task.Run(async () => await stateRetriever.GetAndProcesFriends());
                    break;
                case EContentPage.ObserverPage:
                    Task.Run(async () => await stateRetriever.GetAndProcesObservers());
                    break;
            }

            ActivePage.SetActivePage(lastPage);
        }

        private void OnUserSelected(User user) => ZoomAndSelectUser(user);

        private void ZoomAndSelectUser(User user)
        {
            // Users without a location are ignored, leaving the map where it is.
            if (user.Location != null)
            {
                Map.CenterAndZoomToLocation(user.Location.Value.Coordinates.Latitude, user.Location.Value.Coordinates.Longitude);
            }
        }

        private void Call_Clicked(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                // Voice link toggles the call; phone connections open the dialer with VoipSession
                // as the number.
                if (Alarm.VoiceConnectionType == EVoiceConnectionType.Agora)
                {
                    if (!Voip.IsVoipActive)
                    {
                        // The call starts only if microphone permission is granted; otherwise the
                        // tap does nothing.
                        var permissionStatus = await PermissionChecker.CheckAndRequestMicrophonePermission();

                        if (permissionStatus == PermissionStatus.Granted)
                        {
                            await LoadingEx.ShowLoadingSpinner(UserDialogs.Instance, Strings.voip_initiating);
                            await Voip.StartVoipCall(Alarm);
                            LoadingEx.HideLoadingSpinner(UserDialogs.Instance);
                        }
                    }
                    else
                    {
                        Voip.StopVoipCall();
                    }
                }
                else if (Alarm.VoiceConnectionType == EVoiceConnectionType.Phone)
                {
                    PhoneDialer.Open(Alarm.VoipSession);
                }
            });
        }

        private CancellationTokenSource _alarmAudioPlayerCts;

        private void Play_Clicked(object sender, EventArgs e)
        {
            if (!AlarmAudioPlayer.CurrentIsPlaying)
            {
                // A new token source per playback, with any earlier one cancelled first, so a
                // finishing download from a previous tap cannot keep playing.
                _alarmAudioPlayerCts?.Cancel();
                _alarmAudioPlayerCts = new CancellationTokenSource();

                Task.Run(async () =>
                {
                    try
                    {
                        await AlarmAudioPlayer.DownloadAndPlayAudio(Alarm, _alarmAudioPlayerCts.Token);
                    }
                    catch (OperationCanceledException)
                    {
                        // we are okay with this
                    }
                }).FailFastOnException();
            }
            else
            {
                // Stopping only cancels the token; clearing it means the next tap creates a fresh
                // source instead of reusing a cancelled one.
                _alarmAudioPlayerCts?.Cancel();
                _alarmAudioPlayerCts = null;
            }
        }

        private async void Escalate_Clicked(object sender, EventArgs e)
        {
            // Escalation runs only after the user confirms; cancelling does nothing.
            var confirmed = await UserDialogs.Instance.ConfirmAsync(Strings.confirm_escalation_message, Strings.confirm_escalation_title, Strings.confirm_escalation_confirm, Strings.cancel);

            if (confirmed)
            {
                // Both handlers are empty, so results and errors of the escalation are swallowed
                // here.
                Escalate.Execute(Alarm).Subscribe(_ => { }, _ => { });
            }
        }

        private void Info_Clicked(object sender, EventArgs e) => Navigation.PushAsync(new AlarmUserInfoPage(Alarm));

        private void GeocodeLocation_Tapped(object sender, EventArgs e)
        {
            var location = Alarm.Actor.Location;

            // No navigation is opened when the actor has no location.
            if (location != null)
            {
                Utility.Utility.OpenUri(new Uri(location.Value.CurrentCoordinates.GetGeoCoordinateQueryUrl()),
                    Strings.open_nav_uri_error);
            }
        }
    }
}
