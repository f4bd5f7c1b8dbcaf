/*
 * Shows team observers on a map and lets the user focus on one of them. The `selectedUser` subject
 * drives most of the page: null means every user is shown, and a user narrows the map, header and
 * view model to that person. Map taps go through `OnUserSelected`, which either opens an
 * unresolved alarm or zooms in and sets the selection. The page enables observer fetching and
 * reloads the full list when it appears. The back button and the header's left icon clear a
 * selection before they allow leaving the page.
 */
using SmartApp.Common;
using SmartApp.Model;
using SmartApp.Model.Enum;
using SmartApp.Resources;
using SmartApp.State;
using SmartApp.Utility;
using DynamicData;
using ReactiveUI;
using System;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ReactiveUI.XamForms;

namespace SmartApp.Views
{
    public partial class ObserverPage : ReactiveContentPage<ReactiveObject>, IHeaderInfoSource, IActivatableSource
    {
        /// <summary>
        /// Starts as null, so every subscriber first sees "no selection" and all users are shown.
        /// The same instance is passed to the header info and the view model.
        /// </summary>
        public BehaviorSubject<User> selectedUser = new BehaviorSubject<User>(null);
        /// <summary>
        /// Holds the current activation's disposables so `ZoomToNormalLevel` can tie later
        /// subscriptions to that lifetime; it is null until the first activation.
        /// </summary>
        private CompositeDisposable disposable;

        /// <summary>
        /// Assigned on each activation and subscribed again by `ZoomToNormalLevel` to restore the
        /// overview zoom.
        /// </summary>
        public IObservable<IChangeSet<LatLng, int>> RegularZoomLevel;

        public IHeaderInfo HeaderInfo { get; }
        public Observer Observer { get; set; }
        public Voip Voip { get; set; }
        public IncomingAlarms IncomingAlarms { get; set; }
        public API API { get; set; }
        public Settings Settings { get; set; }
        public IncomingAlarms Alarms { get; set; }
        public ActivePageView ActivePage { get; set; }
        public Activatable Activatable { get; } = new Activatable();




        public ObserverPage(HomePage homePage)
        {
            DI.Inject(this);
            InitializeComponent();

            // Built before any activation and given the same subject, so header state follows
            // selections made on the map.
            HeaderInfo = new ObserverPageHeaderInfo(homePage, selectedUser, this);

            // Each activation creates a fresh view model and fresh subscriptions; disposal clears
            // `ViewModel` together with them.
            Activatable.WhenActivated = (CompositeDisposable disposables) => {
                ViewModel = new ObserverPageViewModel(selectedUser);
                disposables.Add(Disposable.Create(() =>
                {
                    ViewModel = null;
                }));
                disposable = disposables;


                // The predicate is replaced on every selection change. Selecting a user with Id 7
                // keeps only Id 7, and null restores every user.
                var filteredObservers = Observer.Users
                    .Filter(selectedUser.Select<User, Func<User, bool>>(user =>
                    {
                        if (user != null)
                        {
                            return (User u) => u.Id == user.Id;
                        }
                        return (User u) => true;
                    }));

                Map.ShowUsers(filteredObservers).DisposeWith(disposables);

                // `AutoRefresh` re-runs the filter and transform when a user's `Location` changes,
                // and users without a location are dropped. `Batch` groups changes, so with an
                // `UpdateRate` of 500 every change in a 500 ms window arrives together.
                var zoomLevelsForObservers = filteredObservers
                    .AutoRefresh(u => u.Location)
                    .Filter(u => u.Location.HasValue, true)
                    .Transform(user => user.Location.Value.Coordinates, true)
                    .Batch(TimeSpan.FromMilliseconds(Settings.UpdateRate));

                RegularZoomLevel = zoomLevelsForObservers;

                Map.CenterViewOnCoordinates(zoomLevelsForObservers).DisposeWith(disposables);
                // Map taps are routed through `OnUserSelected` rather than setting the selection
                // directly.
                Map.UserSelected.Subscribe(OnUserSelected).DisposeWith(disposables);
            };
        }

        /// <summary>
        /// Runs on a background task because of the awaited API call. All UI work is marshalled
        /// back with `BeginInvokeOnMainThread`.
        /// </summary>
        void OnUserSelected(User user)
        {
            Task.Run(async () =>
            {
                // An `ActiveAlarmId` of 0 means no alarm, so the user is zoomed straight away.
                if (user.ActiveAlarmId != 0)
                {
                    try
                    {
                        // Fetches the alarm fresh. If null is returned, nothing happens: no
                        // navigation and no zoom.
                        var alarm = await IncomingAlarms.ExtraUpdateForAlarm(user.ActiveAlarmId);
                        if (alarm != null)
                        {
                            if (alarm.State != Alarm.AlarmState.Resolved)
                            {
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    Navigation.PushAsync(new AlarmPage(alarm));
                                });
                                // An unresolved alarm takes priority, so the map is neither zoomed
                                // nor is the selection changed.
                                return;
                            }
                            Device.BeginInvokeOnMainThread(() => ZoomAndSelectUser(user));
                        }
                    }
                    catch (ApiException ex)
                    {
                        // Only `ApiException` is handled here; the task is not awaited, so other
                        // exceptions go unobserved.
                        Utility.Utility.ShowApiError(ex);
                    }
                }
                else
                {
                    Device.BeginInvokeOnMainThread(() => ZoomAndSelectUser(user));
                }
            });

        }

        private void ZoomAndSelectUser(User user)
        {
            // A user without a location is ignored entirely, and the selection keeps its previous
            // value.
            if(user.Location.HasValue)
            {
                Map.CenterAndZoomToLocation(user.Location.Value.Coordinates.Latitude, user.Location.Value.Coordinates.Longitude);
                // Emitting after centering narrows the map filter to this user and switches the
                // header and panel to the detail state.
                selectedUser.OnNext(user);

            }
        }

        private void ZoomToNormalLevel()
        {
            // Each call adds another subscription to the activation's disposables, which stay
            // alive until deactivation. It requires an earlier activation, because `disposable`
            // and `RegularZoomLevel` are set there.
            Map.CenterViewOnCoordinates(RegularZoomLevel).DisposeWith(disposable);
        }

        protected override void OnAppearing()
        {
            Observer.ShouldGetObservers = true;
            ActivePage.SetActivePage(EContentPage.ObserverPage);

            // Loads the JSON `teamMembers` array in the background and replaces the collection
            // with it, flagged as a live update.
            Task.Run(async () => {
                try
                {
                    var allUsers = (await API.GetObservers())["teamMembers"].ToObject<System.Collections.Generic.List<Model.JSON.User>>();
                    Observer.UpdateFull(allUsers, AbstractCollectionState<User, Model.JSON.User, int>.UpdateTrigger.LiveUpdate);
                }
                catch (ApiException ex)
                {
                    Utility.Utility.ShowApiError(ex);
                }
            });
        }

        protected override void OnDisappearing()
        {
            // Clearing here means returning to the page starts with all users visible.
            selectedUser.OnNext(null);
            Observer.ShouldGetObservers = false;
        }

        protected override bool OnBackButtonPressed()
        {
            // With a selection, back clears it and returns true to consume the press; otherwise
            // default back handling runs.
            if(selectedUser.Value != null) {
                selectedUser.OnNext(null);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Derives header text, colors and the left icon from the shared selection subject.
        /// </summary>
        class ObserverPageHeaderInfo : HomePage.SubHeaderInfo
        {
            private readonly BehaviorSubject<User> _selectedUser;
            private readonly ObserverPage _observerPage;

            public ObserverPageHeaderInfo(HomePage homePage, BehaviorSubject<User> selectedUser, ObserverPage observerPage) : base(homePage)
            {
                _selectedUser = selectedUser;
                _observerPage = observerPage;
            }

            public sealed override IObservable<string> CenterText
            {
                get {
                    // `Switch` drops the previous user's name subscription when the selection
                    // changes, so the header shows only the current user's live name.
                    return _selectedUser.Select<User, IObservable<string>>(user =>
                    {
                        if (user == null)
                        {
                            return Observable.Return(Strings.observer);
                        }
                        return user.WhenAnyValue(u => u.Name);
                    }).Switch();
                }
            }

            public sealed override IObservable<Color> CenterTextForeground => _selectedUser.Select(user => user == null ? Color.White :  Color.Black);

            public sealed override IObservable<Color> CenterTextBackground => _selectedUser.Select(user => user == null ? Color.FromHex("#3f1f42") : Color.White);

            /// <summary>
            /// Shows the home page's own icon with no selection and a back arrow with one.
            /// </summary>
            public sealed override IObservable<HeaderView.LeftIcon> LeftIcon => _selectedUser.Select(user => user == null ? base.LeftIcon : Observable.Return(HeaderView.LeftIcon.Back)).Switch();

            public sealed override IObservable<bool> RightButtonEnabled => Observable.Return(value: true);

            /// <summary>
            /// With a selection, the overview zoom is restored and the detailed view disabled
            /// before the selection is cleared.
            /// </summary>
            public override void LeftIconClicked()
            {
                if (_selectedUser.Value == null)
                {
                    base.LeftIconClicked();
                    return;
                }
                _observerPage.ZoomToNormalLevel();
                _observerPage.Map.DetailedViewDisabled();
                _selectedUser.OnNext(null);
            }
        }


        class ObserverPageViewModel : ReactiveObject
        {
            private readonly IObservable<User> selectedUser;

            public ObserverPageViewModel(IObservable<User> selectedUser)
            {
                this.selectedUser = selectedUser;
            }

            public IObservable<bool> ShowSelectedUserInterface => selectedUser.Select(u => u != null);

            /// <summary>
            /// Emits the user while it has a location and null otherwise. `DistinctUntilChanged`
            /// stops plain location moves from re-emitting the same user, so the streams below do
            /// not restart.
            /// </summary>
            private IObservable<User> SelectedUserWithLocation => selectedUser.Select(user =>
            {
                if (user == null)
                {
                    return Observable.Return((User)null);
                }

                return user.WhenAny(u => u.Location, locationChange => {
                    if (!locationChange.Value.HasValue)
                    {
                        return null;
                    }
                    return user;
                });

            }).Switch().DistinctUntilChanged();


            public IObservable<bool> SelectedUserHasLocation => SelectedUserWithLocation.Select(user => user != null);

            public IObservable<string> SelectedUserAddress => SelectedUserWithLocation.Select(user =>
            {
                if (user == null)
                {
                    return Observable.Return("");
                }

                // Prefers the stored `Place`. Only when it is null is the location stream
                // geocoded, and that stream is dropped once a place appears.
                return user.WhenAnyValue(u => u.Place).Select(place =>
                {
                    if (place != null)
                    {
                        return Observable.Return(place);
                    }
                    return user.WhenAnyValue(u => u.Location).Geocode();
                }).Switch();
            }).Switch();

            public IObservable<string> SelectedLocationArrived => SelectedUserWithLocation.Select(user =>
            {
                if (user == null)
                {
                    return Observable.Return("");
                }

                return user.WhenAnyValue(u => u.LocationArrivedTimestamp).Select(time =>
                {
                    if (time == null)
                        return "";
                    // Produces an empty string when no arrival time is known, otherwise the
                    // formatted "since" text.
                    return string.Format(Strings.since_x, time.Value.DateTimeToString());
                });
            }).Switch();

            /// <summary>
            /// Uses the raw selection rather than the location-filtered one, so the text still
            /// shows for users without a location.
            /// </summary>
            public IObservable<string> SelectedUserLastUpdated => selectedUser.Select(user =>
            {
                if (user == null)
                {
                    return Observable.Return("");
                }

                return user.WhenAnyValue(u => u.LastUpdateTimestamp).Select<DateTimeOffset?, IObservable<string>>(time =>
                {
                    if (time == null)
                        return Observable.Return(Strings.never);
                    var stringTime = time.Value.DateTimeToString();
                    // `Duration()` also treats future timestamps as recent. For an update 30
                    // seconds old, "now" shows for a full 120 seconds from this evaluation, then
                    // the formatted time appears.
                    if ((DateTimeOffset.Now - time.Value).Duration() < TimeSpan.FromSeconds(120))
                    {
                        return Observable.Timer(TimeSpan.FromSeconds(120)).Select(l => stringTime)
                            .StartWith(Strings.now);
                    }
                    return Observable.Return(stringTime);

                }).Switch().Select(stringTime => string.Format(Strings.last_updated_x, stringTime));

            }).Switch();
        }

    }
}
