/*
 * Shows the friends map page, with a header and a detail panel that change when one friend is
 * selected. A single BehaviorSubject holds the selected user, where null means no selection. The
 * map filter, the header (FriendsPageHeaderInfo) and the view model all read it. Activation wires
 * Friends.Users into the map, the map's selection events into OnUserSelected, and a batched
 * coordinate stream into centering. On appearing, the page fetches the full friend list.
 * Disappearing and the back button clear the selection, so the page returns to showing every
 * friend.
 */
using System;
using System.Collections.Generic;
using DynamicData;
using System.Reactive.Subjects;
using System.Reactive.Linq;
using ReactiveUI;
using System.Threading.Tasks;
using ReactiveUI.XamForms;
using Xamarin.Forms;
using System.Reactive.Disposables;
using Xamarin.Forms.Xaml;
using SmartApp.Resources;
using SmartApp.State;
using SmartApp.Model;
using SmartApp.Model.Enum;
using Location = SmartApp.Model.Location;
using SmartApp.Common;
using SmartApp.Utility;
using System.Linq.Expressions;
using Xamarin.Essentials;
using Acr.UserDialogs;
using static SmartApp.State.AbstractCollectionState<SmartApp.Model.User, SmartApp.Model.JSON.User, int>;

namespace SmartApp.Views
{
    public partial class FriendsPage : ReactiveContentPage<ReactiveObject>, IHeaderInfoSource, IActivatableSource
    {
        public IHeaderInfo HeaderInfo { get; }
        public SmartApp.State.Friends Friends { get; set; }
        public SmartApp.State.IncomingAlarms IncomingAlarms { get; set; }
        public API API { get; set; }
        public Settings Settings { get; set; }
        public IncomingAlarms Alarms { get; set; }
        public MessageBuffer MessageBuffer { get; set; }
        public ActivePageView ActivePage { get; set; }
        public Activatable Activatable { get; } = new Activatable();
        /// <summary>
        /// Shared selection state: null shows every friend, a user narrows the map to that one
        /// friend. Both the header and the view model read it.
        /// </summary>
        public BehaviorSubject<User> selectedUser = new BehaviorSubject<User>(null);
        /// <summary>
        /// Set only inside the activation callback; ZoomToNormalLevel reads it, so it must not be
        /// called before the page has been activated.
        /// </summary>
        public IObservable<IChangeSet<LatLng, int>> RegularZoomLevel;
        /// <summary>
        /// Holds the current activation's disposables, so subscriptions added later by
        /// ZoomToNormalLevel end when the page deactivates.
        /// </summary>
        CompositeDisposable disposable;
        public FriendsPage(HomePage homePage)
        {
            // Fills the injected properties, such as Friends and Settings, that the activation
            // callback reads.
            DI.Inject(this);
            InitializeComponent();
            // The header gets the same subject as the page, so the header and the map always
            // reflect the same selection.
            HeaderInfo = new FriendsPageHeaderInfo(homePage, selectedUser, this);
            // A new view model is made on each activation and cleared on deactivation through the
            // disposable added below.
            Activatable.WhenActivated = (disposables) => {
                ViewModel = new FriendsPageViewModel(selectedUser);
                disposables.Add(Disposable.Create(() => ViewModel = null));
                disposable = disposables;

                // Each value of selectedUser replaces the filter predicate, and every user is
                // checked again. For example, selecting the user with Id 5 leaves only that user
                // in the change set, and selecting null lets every user through.
                var usersChangeSet = Friends.Users
                .Filter(
                    selectedUser.Select<User, Func<User, bool>>((user) => {
                        if (user == null)
                            return (User u) => true;
                        else
                            return (User u) => u.Id == user.Id;
                    }),
                    true
                );
                Map.ShowUsers(usersChangeSet).DisposeWith(disposables);
                // AutoRefresh marks a user as changed whenever its Location changes, so the filter
                // and the transform run again; the transform's true argument makes it re-project
                // on those refreshes. Users without a location are dropped, and the rest map to
                // their coordinates under the same int key. Changes are batched over
                // Settings.UpdateRate milliseconds; with 1000, that means at most one batch per
                // second.
                var positionChangesChangeSet = usersChangeSet
                .AutoRefresh(u => u.Location)
                .Filter(u => (u.Location != null), true)
                .Transform<LatLng, User, int>((User user) => user.Location.Value.Coordinates,true)
                .Batch(TimeSpan.FromMilliseconds(Settings.UpdateRate));
                // Kept so that the page can centre on the same position stream again after leaving
                // a single-user zoom.
                RegularZoomLevel = positionChangesChangeSet;
                Map.CenterViewOnCoordinates(positionChangesChangeSet).DisposeWith(disposables);
                // Selecting a user on the map goes through OnUserSelected, which may open an alarm
                // page instead of zooming.
                Map.UserSelected.Subscribe(OnUserSelected).DisposeWith(disposables);
            };
        }
        /// <summary>
        /// Runs on a background task and sends UI work back to the main thread. A user with a
        /// nonzero ActiveAlarmId first gets a fresh alarm from IncomingAlarms. If that alarm is
        /// unresolved, the alarm page opens; if it is resolved, the map zooms. If the alarm comes
        /// back null, nothing happens. A user with no active alarm is zoomed to directly.
        /// </summary>
        void OnUserSelected(User user)
        {
            _ = Task.Run(async () =>
            {
                if (user.ActiveAlarmId != 0)
                {
                    try
                    {
                        IncomingAlarm alarm = await IncomingAlarms.ExtraUpdateForAlarm(user.ActiveAlarmId);
                        if (alarm != null)
                        {
                            if (alarm.State != Alarm.AlarmState.Resolved)
                            {
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    Navigation.PushAsync(new AlarmPage(alarm));
                                });
                                // Leaving here skips the zoom, so an unresolved alarm takes
                                // priority over selecting the user.
                                return;
                            }
                            Device.BeginInvokeOnMainThread(() => ZoomAndSelectUser(user));
                        }
                    }
                    catch (ApiException e)
                    {
                        // API failures are reported to the user; the selection stays unchanged.
                        Utility.Utility.ShowApiError(e);
                    }
                }
                else
                {
                    Device.BeginInvokeOnMainThread(() => ZoomAndSelectUser(user));
                }

            });
        }
        /// <summary>
        /// Users without a location are ignored and the selection does not change. Otherwise the
        /// selection is set after centering, which narrows the map filter to this user and switches
        /// the header to their name and a back icon.
        /// </summary>
        void ZoomAndSelectUser(User user)
        {
            if (user.Location.HasValue)
            {
                Map.CenterAndZoomToLocation(user.Location.Value.Coordinates.Latitude, user.Location.Value.Coordinates.Longitude);
                selectedUser.OnNext(user);
            }
        }
        void ZoomToNormalLevel()
        {
            // Subscribes centering to all friends' batched coordinates again, tied to the current
            // activation's lifetime.
            Map.CenterViewOnCoordinates(RegularZoomLevel).DisposeWith(disposable);
        }
        /// <summary>
        /// Names the selected user's current location. The subject and coordinates are read when
        /// the task starts, so the name stays with those coordinates even if the user moves while
        /// the prompt is open. A cancelled prompt or empty text does nothing.
        /// </summary>
        void PlaceEdit_Clicked(object sender, EventArgs e)
        {
            _ = Task.Run(async () =>
            {
                User subject = selectedUser.Value;
                Location location = subject.Location.Value;
                // The prompt limits the name to 8 characters.
                var changeNamePrompt = await UserDialogs.Instance.PromptAsync(new PromptConfig
                {
                    Message = Strings.give_place_name,
                    MaxLength = 8,
                    Text = ""
                });
                if (changeNamePrompt.Ok && changeNamePrompt.Text.Length > 0)
                {
                    await Utility.Utility.ShowApiLoading("", async () =>
                    {
                        // The same Place object serves as the key to remove a pending message, or
                        // as the entry to queue when the call fails.
                        var place = new Place
                        {
                            Name = changeNamePrompt.Text,
                            SubjectId = subject.Id,
                            Coordinates = location.Coordinates
                        };
                        try
                        {
                            await API.SetPlaceName(subject.Id, location.Coordinates.Latitude, location.Coordinates.Longitude, changeNamePrompt.Text);
                            // On success, any pending Places message for this place is removed
                            // from the buffer.
                            MessageBuffer.RemoveMessage(EMessageType.Places, null, place);
                        }
                        catch (ApiException e)
                        {
                            // On API failure, the place is queued in the message buffer and the
                            // error is shown.
                            MessageBuffer.AddPlacesToMessageBuffer(place);
                            Utility.Utility.ShowApiError(e);
                        }
                        finally
                        {
                            // Runs whether or not the call succeeded, so the header's address
                            // shows the new name right away, because SelectedUserAddress prefers
                            // Place over geocoding.
                            subject.Place = (changeNamePrompt.Text);
                        }
                    });
                }
            });
        }
        protected override void OnDisappearing()
        {
            // Clearing the selection means the page next shows every friend, and the header
            // returns to its default state.
            selectedUser.OnNext((null));
            Friends.ShouldGetFriends = false;
        }
        protected override bool OnBackButtonPressed()
        {
            // The first back press only clears a selection, and returning true consumes the press;
            // with no selection, returning false lets normal back navigation happen.
            if (selectedUser.Value != null)
            {
                selectedUser.OnNext(null);
                return true;
            }
            return false;
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Marks this page as active and turns friend polling on; OnDisappearing turns polling
            // off again.
            ActivePage.SetActivePage(EContentPage.FriendsPage);
            Friends.ShouldGetFriends = true;
            _ = Task.Run(async () =>
            {
                try
                {
                    // The response must contain a "friends" array; its entries are passed to
                    // Friends.UpdateFull as a full replacement with the LiveUpdate trigger.
                    var response = await API.GetFriends();
                    var friends = response["friends"].ToObject<List<SmartApp.Model.JSON.User>>();
                    Friends.UpdateFull(friends, UpdateTrigger.LiveUpdate);
                }
                catch (ApiException e)
                {
                    Utility.Utility.ShowApiError(e);
                }
            });
        }
        /// <summary>
        /// Header behaviour for this page: each property is an observable derived from the shared
        /// selection subject.
        /// </summary>
        class FriendsPageHeaderInfo : HomePage.SubHeaderInfo
        {
            readonly FriendsPage _friendsPage;
            readonly BehaviorSubject<User> _selectedUser;
            public FriendsPageHeaderInfo(HomePage homePage, BehaviorSubject<User> selectedUser, FriendsPage friendsPage)
                : base(homePage)
            {
                _selectedUser = selectedUser;
                _friendsPage = friendsPage;
            }
            /// <summary>
            /// With no selection the header shows the friends title; with a selection it follows
            /// the user's Name. Switch drops the previous user's name stream whenever the selection
            /// changes.
            /// </summary>
            public sealed override IObservable<string> CenterText =>
                _selectedUser.Select(user =>
                {
                    if (user == null)
                        return Observable.Return(Strings.friends);
                    else
                        return user.WhenAnyValue(u => u.Name);
                }).Switch();
            /// <summary>
            /// The colours swap when a user is selected: white text on the page colour with no
            /// selection, black text on white with one.
            /// </summary>
            public sealed override IObservable<Color> CenterTextForeground =>
                _selectedUser.Select(user =>
                     (user == null) ? Color.White : Color.Black
                );
            public sealed override IObservable<Color> CenterTextBackground =>
                _selectedUser.Select(user =>
                     (user == null) ? Color.FromHex("#325415") : Color.White
                );

            /// <summary>
            /// The base header's left icon is kept until a user is selected; then it becomes a back
            /// icon.
            /// </summary>
            public sealed override IObservable<HeaderView.LeftIcon> LeftIcon =>
                _selectedUser.Select(user =>
                {
                    if (user == null)
                        return base.LeftIcon;
                    else
                        return Observable.Return(HeaderView.LeftIcon.Back);
                }).Switch();
            public sealed override IObservable<bool> RightButtonEnabled => Observable.Return(true);

            /// <summary>
            /// With no selection, the base click behaviour runs. With a selection, the click acts
            /// as back: it restores centering on all friends, turns off the map's detailed view,
            /// and then clears the selection.
            /// </summary>
            public override void LeftIconClicked()
            {
                if (_selectedUser.Value == null)
                    base.LeftIconClicked();
                else
                {
                    _friendsPage.ZoomToNormalLevel();
                    _friendsPage.Map.DetailedViewDisabled();
                    _selectedUser.OnNext(null);
                }
            }
        }

        /// <summary>
        /// Holds no state of its own beyond the selection stream; every property is recomputed from
        /// it.
        /// </summary>
        class FriendsPageViewModel : ReactiveObject
        {

            readonly IObservable<User> selectedUser;
            public FriendsPageViewModel(IObservable<User> selectedUser)
            {
                this.selectedUser = selectedUser;
            }

            public IObservable<bool> ShowSelectedUserInterface => selectedUser.Select(u => u != null);

            /// <summary>
            /// Emits the selected user while their Location is non-null, and null otherwise.
            /// DistinctUntilChanged stops repeat emissions of the same user on every position
            /// update, so streams downstream, such as geocoding, are not restarted each time.
            /// </summary>
            IObservable<User> SelectedUserWithLocation => selectedUser.Select((user) =>
                                                                {
                                                                    if (user == null)
                                                                        return Observable.Return<User>(null);
                                                                    else
                                                                        return user.WhenAny(u => u.Location, (locationChange) =>
                                                                        {
                                                                            if (locationChange.Value == null)
                                                                                return null;
                                                                            else
                                                                                return user;
                                                                        });
                                                                }).Switch()
                                                                .DistinctUntilChanged();

            public IObservable<bool> SelectedUserHasLocation => SelectedUserWithLocation.Select(user => (user != null));
            /// <summary>
            /// A named Place is shown when present; otherwise the text comes from geocoding the
            /// live Location stream. For example, Place "Home" shows "Home", and Place null shows
            /// the geocoded address.
            /// </summary>
            public IObservable<string> SelectedUserAddress => SelectedUserWithLocation.Select((user) =>
                                                                    {
                                                                        if (user == null)
                                                                            return Observable.Return("");
                                                                        else
                                                                            return user.WhenAnyValue(u => u.Place).Select(place =>
                                                                            {
                                                                                if (place != null)
                                                                                    return Observable.Return(place);
                                                                                else
                                                                                    return LocationEx.Geocode(user.WhenAnyValue(u => u.Location));
                                                                            }
                                                                            ).Switch();
                                                                    }).Switch();
            /// <summary>
            /// Shows "since" with the arrival time, or an empty string when there is no timestamp
            /// or no location.
            /// </summary>
            public IObservable<string> SelectedLocationArrived => SelectedUserWithLocation.Select((user) =>
                                                                    {
                                                                        if (user == null)
                                                                            return Observable.Return("");
                                                                        else
                                                                            return user.WhenAnyValue(u => u.LocationArrivedTimestamp).Select((time) =>
                                                                            {
                                                                                if (time == null)
                                                                                    return "";
                                                                                else
                                                                                    return string.Format(Strings.since_x, Utility.Utility.DateTimeToString((DateTimeOffset)time));
                                                                            }
                                                                            );
                                                                    }).Switch();
            /// <summary>
            /// Reads selectedUser directly, so it shows even for a user without a location. A null
            /// timestamp shows the never text. A timestamp within 120 seconds of now, before or
            /// after, shows the now text for 120 seconds counted from evaluation, then the
            /// formatted time. For example, a timestamp 30 seconds old reads as now until it is 150
            /// seconds old. Older timestamps show the formatted time at once.
            /// </summary>
            public IObservable<string> SelectedUserLastUpdated => selectedUser.Select(user =>
            {
                if (user == null)
                    return Observable.Return("");
                else
                    return user.WhenAnyValue(u => u.LastUpdateTimestamp).Select(time =>
                        {
                            if (time == null)
                                return Observable.Return(Strings.never);
                            string stringTime = Utility.Utility.DateTimeToString((DateTimeOffset)time);
                            if (((DateTimeOffset)time - DateTimeOffset.Now).Duration() < TimeSpan.FromSeconds(120))
                            {
                                return Observable.Timer(TimeSpan.FromSeconds(120)).Select((l) =>
                                    {
                                        return stringTime;
                                    }
                                ).StartWith(Strings.now);
                            }
                            else
                                return Observable.Return(stringTime);
                        }
                    ).Switch().Select(stringTime => string.Format(Strings.last_updated_x, stringTime));
            }).Switch();
        }
    }
}
