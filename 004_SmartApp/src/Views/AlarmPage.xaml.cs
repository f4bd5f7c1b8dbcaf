/*
 * Shows one incoming alarm on a page: a map of on-duty responders and the user's own position, and
 * buttons to accept, reject, escalate, call, play audio and view the actor's details. The
 * constructor injects services and builds the three commands. The activation callback then wires
 * everything, and all its subscriptions are disposed together on deactivation, when frequent
 * polling stops and the alarm servers are dismissed. Alarm state drives the map and media: once
 * the alarm is resolved, responders are replaced by an empty set and audio playback ends.
 * OnAppearing and OnDisappearing swap the app's active-page marker, remembering the earlier page
 * so that leaving can restore it and refresh its data.
 */
using Acr.UserDialogs;
using SmartApp.Common;
using SmartApp.Logic;
using SmartApp.Model;
using SmartApp.Model.Enum;
using SmartApp.Resources;
using SmartApp.State;
using SmartApp.Utility;
using SmartApp.Utility.UserDialogsEx;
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
using DynamicData;
using AlarmState = SmartApp.Model.Alarm.AlarmState;

namespace SmartApp.Views
{
    public partial class AlarmPage : ContentPage, IHeaderInfoSource, IActivatableSource
    {
        /// <summary>
        /// Page that was active before this one; OnDisappearing restores it and uses it to choose
        /// which data to refresh.
        /// </summary>
        private EContentPage lastPage;

        public readonly IncomingAlarm Alarm;
        public Activatable Activatable { get; } = new Activatable();
        /// <summary>
        /// Kept in a field because Escalate_Clicked runs it and the view model receives it; its
        /// errors reach ThrownExceptions, which is watched in the activation callback.
        /// </summary>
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
            // Fills the injected properties below, so it runs before anything reads them.
            DI.Inject(this);

            Alarm = alarm;

            // The lambda parameter shadows the Alarm field, so the escalated alarm is the one
            // passed to Execute. The spinner is shown without awaiting, and the success alert
            // names that alarm's actor.
            Escalate = ReactiveCommand.CreateFromTask<IncomingAlarm, Unit>(Alarm =>
            {
                LoadingEx.ShowLoadingSpinner(UserDialogs.Instance, Strings.Escalating);
                return API.SosEscalateAlarm(Alarm)
                    .Do(_ =>
                    {
                        Alerts.DisplayInfoAlert(string.Format(Strings.escalate_ok, Alarm.Actor.DisplayName), true);
                    })
                    // The spinner is hidden whether the escalation succeeds or fails.
                    .Finally(() => LoadingEx.HideLoadingSpinner(UserDialogs.Instance))
                    .ToTask();
            });

            // Creates the XAML controls, such as AcceptButton, RejectButton and Map, that the
            // activation callback uses.
            InitializeComponent();

            var Accept = ReactiveCommand.CreateFromTask(() =>
            {
                // A failed accept becomes a dialog and then completes normally, so the task
                // succeeds and this path adds nothing to Accept.ThrownExceptions; an already
                // closed alarm gets its own message.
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
                // The spinner task is awaited as an observable before the rejection starts, and
                // Finally hides the spinner whether the rejection succeeds, fails or is disposed.
                return LoadingEx.ShowLoadingSpinner(UserDialogs.Instance, title: Strings.RejectingAlarm).ToObservable()
                    .SelectMany(_ => UserAlarm.RejectAlarm(Alarm.Id))
                    .Finally(() => LoadingEx.HideLoadingSpinner(UserDialogs.Instance))
                    .ToTask();
            });

            // Runs on each activation. Everything disposed with d is torn down on deactivation, so
            // a later activation rebuilds the view model and all subscriptions from scratch.
            Activatable.WhenActivated = d =>
            {
                // Starts frequent polling for this alarm; UpdateShownAlarm makes the matching call
                // with null on deactivation.
                this.Alarms.UpdateAlarmFrequently(Alarm.Id, this.Drateza.CurrentIsInitialized);

                d.OnDispose(UpdateShownAlarm);

                Escalate
                    .ThrownExceptions
                    .Subscribe(ex =>
                    {
                        // Only API errors are shown to the user; any other exception is rethrown
                        // from inside this subscriber.
                        switch (ex)
                        {
                            case ApiException apiException:
                                Utility.Utility.ShowApiError(apiException);
                                break;
                            default: throw ex;
                        }
                    })
                    .DisposeWith(d);

                // Bind UI to view model
                this.BindingContext = new AlarmViewModel(this, this.Alarm, this.UserAlarm, this.Voip, this.AlarmAudioPlayer, Escalate);

                // Bind commands
                this.AcceptButton
                    .Events()
                    .Clicked
                    .Select(arg => Unit.Default)
                    .InvokeCommand(Accept)
                    .DisposeWith(d);

                this.RejectButton
                    .Events()
                    .Clicked
                    .Select(arg => Unit.Default)
                    .InvokeCommand(Reject)
                    .DisposeWith(d);
                
                // CombineLatest emits once both commands have reported IsExecuting, so both
                // buttons stay disabled while either command runs; for example, a slow reject also
                // blocks accept.
                Accept.IsExecuting.CombineLatest(Reject.IsExecuting, (accepting, rejecting) => accepting || rejecting).Subscribe(isAcceptingOrRejecting =>
                {
                    this.AcceptButton.IsEnabled = !isAcceptingOrRejecting;
                    this.RejectButton.IsEnabled = !isAcceptingOrRejecting;
                }).DisposeWith(d);

                // Only API errors from accept or reject are shown here; other exception types are
                // filtered out.
                Observable.Merge(
                    Accept.ThrownExceptions,
                    Reject.ThrownExceptions
                    ).Where(e => e is ApiException).Cast<ApiException>().Subscribe(Utility.Utility.ShowApiError).DisposeWith(d);

                // The responder list is live only while the alarm is not resolved. Once it is
                // resolved, Switch drops the responder subscription and an empty change set is
                // sent instead. DistinctUntilChanged keeps repeated non-resolved states from
                // resubscribing.
                var users = this.Alarm.WhenAnyValue(a => a.State)
                    .Select(state => state != AlarmState.Resolved)
                    .DistinctUntilChanged()
                    .Select(alarmActive =>
                    {
                        if(alarmActive)
                            return this.Alarm.Responders
                                .Transform(r => r as User)
                                .Filter(u => u.IsOnDuty, true);
                        else
                            return Observable.Return(ChangeSet<User, int>.Empty);
                    })
                    .Switch();

                this.Map.ShowUsers(users)
                    .DisposeWith(d);

                // Published so the GPS feed has one upstream subscription shared by every consumer
                // below; nothing flows until Connect runs after all subscribers are attached.
                var observable = this.LocationTracker.ForegroundGpsLocations.Publish();

                // A beacon fix with a non-empty entity name wins over GPS; otherwise the GPS
                // position is used. CombineLatest emits only after both GPS and beacon info have
                // produced a value.
                var userCoordinates = observable.Select(arg => arg.Coordinates)
                    .CombineLatest(this.Drateza.BeaconInfo, (gpsCoordinates, beaconInfo) => !string.IsNullOrEmpty(beaconInfo?.EntityName) ? beaconInfo.Value.Coordinates : gpsCoordinates)
                    .DistinctUntilChanged();

                this.Map.ShowUserLocation(userCoordinates)
                    .DisposeWith(d);

                // AutoRefresh re-runs the filter and transform when a responder's Location
                // changes, so a user who gains a location joins the set and their coordinates
                // follow their moves.
                var sharedUserCoordinates = users
                    .AutoRefresh(u => u.Location)
                    .Filter(user => user.Location.HasValue)
                    .Transform(user => user.Location.Value.CurrentCoordinates, true);

                // The user's own position joins the responder coordinates as a single item with
                // key 0, and limitSizeTo 1 keeps only the newest fix. Changes are collected over
                // Settings.UpdateRate milliseconds; for example, 1000 gives one-second windows for
                // recentring.
                var coordinates = sharedUserCoordinates
                    .Or(userCoordinates.ToObservableChangeSet(latlng => 0, limitSizeTo: 1))
                    .Batch(TimeSpan.FromMilliseconds(this.Settings.UpdateRate));

                this.Map.CenterViewOnCoordinates<int>(coordinates)
                    .DisposeWith(d);
                
                // Connected only now, after ShowUserLocation and the centring pipeline have
                // subscribed, so no early GPS fix is missed; disposing d disconnects it.
                observable.Connect().DisposeWith(d);
                
                // Shows the actor's indoor beacon position on the map, except on iOS below 13,
                // where the map's beacon properties are left untouched. With no beacon info, the
                // map id and highlight are cleared and the floor is reset to 0.
                this.Alarm.Actor
                    .WhenAnyValue(a => a.Location)
                    .Select(location => location?.Drateza)
                    .DistinctUntilChanged()
                    .Subscribe(beaconInfo =>
                    {
                        bool condition = true;
                        if (Device.RuntimePlatform == Device.iOS && DeviceInfo.Version.Major < 13)
                            condition = false;

                        if (condition)
                        {
                            if (beaconInfo.HasValue)
                            {
                                this.Map.Map.DratezaMapId = beaconInfo?.MapId;
                                this.Map.Map.DratezaFloor = beaconInfo?.Floor ?? 0;
                                this.Map.Map.DratezaHighlightedEntityId = beaconInfo?.EntityId;
                            }
                            else
                            {
                                this.Map.Map.DratezaMapId = null;
                                this.Map.Map.DratezaFloor = 0;
                                this.Map.Map.DratezaHighlightedEntityId = null;
                            }
                        }
                    })
                    .DisposeWith(d);

                // WhenAnyValue emits the current state first, so an alarm that is already resolved
                // stops playback right at activation.
                this.Alarm.WhenAnyValue(a => a.State)
                    .Subscribe(OnStateChanged)
                    .DisposeWith(d);

                this.Map.UserSelected
                    .Subscribe(this.OnUserSelected)
                    .DisposeWith(d);

                // Posted to the main thread and not awaited, so teardown does not wait for the
                // servers to be dismissed.
                d.OnDispose(() => Device.BeginInvokeOnMainThread(async () => await this.Alarm.DismissAlarmServers(Alarm)));

                // Also emits the current actor at activation, so the map opens on the actor at
                // once and again whenever Actor is replaced.
                this.WhenAnyValue(page => page.Alarm.Actor)
                    .Subscribe(actor => MapInit(actor))
                    .DisposeWith(d);

                // Calls OnAppearing every second while active, so the page is marked active again
                // and the alarm gets an extra update each second; lastPage keeps the page before.
                Observable.Interval(TimeSpan.FromSeconds(1))
                    .Subscribe(_ => OnAppearing())
                    .DisposeWith(d);
            };
        }

        /// <summary>
        /// A new header object is built on each read, tied to this page and the injected clock.
        /// </summary>
        public IHeaderInfo HeaderInfo => new AlarmPageHeaderInfo(this, Clock);

        protected override void OnAppearing()
        {
            // Remembered before this page marks itself active, so OnDisappearing can restore it
            // and refresh the matching data; the ticks above find this page active and keep it.
            if (ActivePage.CurrentActivePage != EContentPage.AlarmPage)
                lastPage = ActivePage.CurrentActivePage;
            // Posted and not awaited, so the extra update does not delay marking the page active.
            Device.BeginInvokeOnMainThread(async () => await Alarms.ExtraUpdateForAlarm(Alarm.Id));
            ActivePage.SetActivePage(EContentPage.AlarmPage);
        }

        protected override void OnDisappearing()
        {
            // The call is kept only while the user has their own alarm running.
            if (!UserAlarm.IsInAlarm)
            {
                Voip.StopVoipCall();
            }

            var stateRetriever = DI.Get<StateRetriever>();

            // Refreshes the data of the page being returned to, off the UI thread. For example,
            // coming from FriendsPage reloads friends, while pages not listed here get no refresh.
            switch (lastPage)
            {
                case EContentPage.ResponderPage:
                    Task.Run(async () => await stateRetriever.GetAndProcessCurrentAlarmCircle(true));
                    break;
                case EContentPage.FriendsPage:
                    Task.Run(async () => await stateRetriever.GetAndProcesFriends());
                    break;
                case EContentPage.ObserverPage:
                    Task.Run(async () => await stateRetriever.GetAndProcesObservers());
                    break;
            }

            // If OnAppearing never recorded an earlier page, lastPage still holds its default
            // value.
            ActivePage.SetActivePage(lastPage);
        }

        private void OnUserSelected(User user) => ZoomAndSelectUser(user);

        // Opens the map on the actor; the centring on all shown coordinates takes over from there.
        private void MapInit(User actor)
        {
            if (actor.Location != null)
            {
                // Spans 0.01 degrees of latitude and longitude around the actor's coordinates.
                Map.Zoom(new MapSpan(new Position(actor.Location.Value.Coordinates.Latitude, actor.Location.Value.Coordinates.Longitude), 0.01, 0.01), false);
            }
        }

        // The page no longer shows the alarm, so it leaves the frequent polling.
        private void UpdateShownAlarm() => Alarms.UpdateAlarmFrequently(null);

        private void OnStateChanged(AlarmState state)
        {
            // A resolved alarm ends its playback, and the call unless the user is in an alarm of their own.
            if (state == AlarmState.Resolved)
            {
                // Cancels the token that Play_Clicked handed to the running download and playback.
                _alarmAudioPlayerCts?.Cancel();
                if (!UserAlarm.IsInAlarm)
                {
                    Voip.StopVoipCall();
                }
            }
        }

        private void ZoomAndSelectUser(User user)
        {
            if (user.Location != null)
            {
                // Users without a location are ignored; otherwise the map centres and zooms on
                // their coordinates.
                Map.CenterAndZoomToLocation(user.Location.Value.Coordinates.Latitude, user.Location.Value.Coordinates.Longitude);
            }
        }

        private void Call_Clicked(object sender, EventArgs e)
        {
            // Agora alarms toggle an in-app call, and starting one needs microphone permission; a
            // denied request does nothing. Phone alarms open the dialer with the VoipSession
            // value.
            Device.BeginInvokeOnMainThread(async () =>
            {
                if (Alarm.VoiceConnectionType == EVoiceConnectionType.Agora)
                {
                    if (!Voip.IsVoipActive)
                    {
                        var permissionStatus = await PermissionChecker.CheckAndRequestMicrophonePermission();

                        if (permissionStatus == PermissionStatus.Granted)
                        {
                            await LoadingEx.ShowLoadingSpinner(UserDialogs.Instance, Strings.voip_initiating);
                            // The spinner is hidden even if starting the call throws.
                            try
                            {
                                await Voip.StartVoipCall(Alarm);
                            }
                            finally
                            {
                                LoadingEx.HideLoadingSpinner(UserDialogs.Instance);
                            }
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

        /// <summary>
        /// Shared by Play_Clicked, which replaces it for each playback, and OnStateChanged, which
        /// cancels it when the alarm resolves. It is null when nothing has started and after a
        /// stop.
        /// </summary>
        private CancellationTokenSource _alarmAudioPlayerCts;

        private void Play_Clicked(object sender, EventArgs e)
        {
            // The button toggles: it starts playback when nothing is playing, and otherwise
            // cancels and forgets the token. Any earlier token is cancelled before a new one
            // replaces it.
            if (!AlarmAudioPlayer.CurrentIsPlaying)
            {
                _alarmAudioPlayerCts?.Cancel();
                _alarmAudioPlayerCts = new CancellationTokenSource();

                Task.Run(async () =>
                {
                    try
                    {
                        // Cancellation ends quietly through the catch below; other exceptions go
                        // to FailFastOnException.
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
                _alarmAudioPlayerCts?.Cancel();
                _alarmAudioPlayerCts = null;
            }
        }

        private async void Escalate_Clicked(object sender, EventArgs e)
        {
            var confirmed = await UserDialogs.Instance.ConfirmAsync(Strings.confirm_escalation_message, Strings.confirm_escalation_title, Strings.confirm_escalation_confirm, Strings.cancel);

            if (confirmed)
            {
                // Empty handlers keep an escalation error from being raised here; ReactiveUI still
                // routes it to Escalate.ThrownExceptions, which the activation callback handles.
                Escalate.Execute(Alarm).Subscribe(_ => { }, _ => { });
            }
        }

        /// <summary>
        /// The navigation push is not awaited.
        /// </summary>
        private void Info_Clicked(object sender, EventArgs e) => Navigation.PushAsync(new AlarmUserInfoPage(Alarm));

        private void GeocodeLocation_Tapped(object sender, EventArgs e)
        {
            var location = Alarm.Actor.Location;

            if (location != null)
            {
                // Opens a geo query URL for the actor's current coordinates and passes the error
                // string for use when opening fails; nothing happens when the actor has no
                // location.
                Utility.Utility.OpenUri(new Uri(location.Value.CurrentCoordinates.GetGeoCoordinateQueryUrl()),
                    Strings.open_nav_uri_error);
            }
        }
    }
}
