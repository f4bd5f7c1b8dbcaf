/*
 * Shows users as map pins, lists users without a location, reports taps on either through
 * UserSelected, and moves the camera to fit sets of coordinates. ShowUsers splits one shared
 * change-set feed in two: one branch keeps the view model's no-location list in step, the other
 * builds a pin per located user, each with its own subscriptions, and adds or removes it on the
 * map. CenterAndZoomToLocation and DetailedViewDisabled set and clear DetailedViewActive, which
 * CenterViewOnCoordinates reads to hold back automatic recentering. Callers keep the returned
 * disposables and dispose them to stop the updates.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Acr.UserDialogs;
using DynamicData;
using DynamicData.Binding;
using ReactiveUI;
using SmartApp.Common;
using SmartApp.Model;
using SmartApp.State;
using SmartApp.Utility;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Forms.GoogleMaps.Extensions;
using Observable = System.Reactive.Linq.Observable;

namespace SmartApp.Views
{
    public partial class FenveraUsersMap : ContentView
    {
        /// <summary>
        /// Applied to both latitude and longitude before fitting, so a single coordinate or a tight
        /// cluster still gives a span to zoom to.
        /// </summary>
        static double MINIMUM_SPAN_DEGREES = 0.008;

        private readonly Subject<User> _userSelected = new Subject<User>();

        private FenveraUsersMapViewModel ViewModel { get; } = new FenveraUsersMapViewModel();

        /// <summary>
        /// While true, CenterViewOnCoordinates drops every bounds update, so the camera stays where
        /// CenterAndZoomToLocation put it.
        /// </summary>
        bool DetailedViewActive = false;

        public IObservable<User> UserSelected => _userSelected.AsObservable();

        public FenveraMap Map => FenveraMap;
        public IncomingAlarms Alarms { get; set; }

        public FenveraUsersMap()
        {
            // Set before InitializeComponent so the XAML bindings resolve against the view model
            // from the start.
            BindingContext = ViewModel;

            InitializeComponent();

            DI.Inject(this);

            // Starts empty, so the map holds only pins added through ShowUsers and
            // ShowUserLocation.
            Map.Pins.Clear();
        }

        public IDisposable ShowUsers(IObservable<IChangeSet<User, int>> showUsers)
        {
            // Publish shares one subscription to the source between both branches; nothing flows
            // until feed.Connect() at the end, after both branches have subscribed, so no early
            // change set is missed.
            var feed = showUsers.Publish();

            // AutoRefresh re-runs the filter when a user's property changes, so a user whose
            // Location gains a value is removed from the no-location branch and added to this one.
            // StartWithIfEmpty gives subscribers an initial empty change set when nobody matches.
            var usersWithLocation = feed
                .AutoRefresh()
                .Filter(u => u.Location.HasValue)
                .StartWithIfEmpty();

            var usersWithoutLocation = feed
                .AutoRefresh()
                .Filter(u => !u.Location.HasValue)
                .StartWithIfEmpty();

            return new CompositeDisposable(

                usersWithoutLocation.ObserveOn(RxApp.MainThreadScheduler)
                    .OnSubscribe(() =>
                    {// Clear the list for unit tests (unit tests redundantely run this after a navigation stack pop)
                        ViewModel.NoLocationUsers.Clear();
                    })
                    .Do(updates =>
                    {
                        foreach (var u in updates)
                        {

                            switch (u.Reason)
                            {
                                case ChangeReason.Add:
                                    ViewModel.NoLocationUsers.Add(u.Current);
                                    break;
                                case ChangeReason.Remove:
                                    ViewModel.NoLocationUsers.Remove(u.Current);
                                    break;
                                // Swaps the previous object for the current one, so the list holds
                                // the object now stored under that key.
                                case ChangeReason.Update:
                                    ViewModel.NoLocationUsers.Remove(u.Previous.Value);
                                    ViewModel.NoLocationUsers.Add(u.Current);
                                    break;
                            }
                        }
                    })
                    .Subscribe(),

                usersWithLocation
                    .Transform(user =>
                    {
                        // All subscriptions made for this pin go into its composite; DisposeMany
                        // disposes it when the user leaves the set or is replaced.
                        var pd = new PinDisposables(new Pin { Label = "" });
                        var disposables = pd.Disposables;

                        // Re-renders the pin bitmap whenever icon, name or place changes;
                        // CombineLatest emits only once all three have produced a value.
                        user.PinIcon.CombineLatest(user.WhenAnyValue(u => u.Name), user.WhenAnyValue(u => u.Place),
                                (icon, name, place) => BitmapDescriptorFactory.FromView(new FenveraPinView
                                {
                                    BackgroundImage = icon,
                                    Label = name,
                                    Sublabel = place
                                }))
                            .ObserveOn(RxApp.MainThreadScheduler)
                            .Subscribe(icon => pd.Pin.Icon = icon)
                            .DisposeWith(disposables);

                        // Importance becomes the pin's ZIndex, so a more important user is drawn
                        // above overlapping pins.
                        user.WhenAnyValue(u => u.Importance).ObserveOn(RxApp.MainThreadScheduler).Subscribe(importance => pd.Pin.ZIndex = importance)
                            .DisposeWith(disposables);

                        // Listen to user objects location changes
                        user.WhenAnyValue(u => u.Location).ObserveOn(RxApp.MainThreadScheduler)
                            .Subscribe(location =>
                            {
                                // A cleared location leaves the pin at its last position; the
                                // filter above then removes the user from this branch.
                                if (user.Location.HasValue)
                                {
                                    LatLng ll = user.Location.Value.CurrentCoordinates;
                                    pd.Pin.Position = new Position(ll.Latitude, ll.Longitude);
                                }
                            })
                            .DisposeWith(disposables);

                        // Every pin's handler sits on the shared Map.PinClicked event, so each
                        // checks identity and only the matching one marks the click handled and
                        // raises UserSelected.
                        EventHandler<PinClickedEventArgs> pinClicked = (sender, e) =>
                        {
                            if (e.Pin == pd.Pin)
                            {
                                e.Handled = true;
                                _userSelected.OnNext(user);
                            }
                        };

                        Map.PinClicked += pinClicked;
                        // Without this, the map would keep the handler, and with it the user,
                        // after the pin is removed.
                        disposables.OnDispose(() => Map.PinClicked -= pinClicked);

                        // When a user leaves the shown set and their pin is removed, then drop the
                        // listener for the pin icon events.
                        return pd;
                    })
                    .DisposeMany()
                    .ObserveOn(RxApp.MainThreadScheduler)
                    .OnItemAdded(pd => {
                        // Runs on the main thread after ObserveOn, as pin collection changes must.
                        Map.Pins.Add(pd.Pin);
                    })
                    .OnItemRemoved(pd => {
                        Map.Pins.Remove(pd.Pin);
                    })
                    .Subscribe(),

                feed.Connect()
            );
        }

        public IDisposable ShowUserLocation(IObservable<LatLng> userLocation)
        {
            // Owns the click handler, the pin and the location subscription; disposing removes the
            // pin from the map as well.
            var disposables = new CompositeDisposable();

            var myLocationPin = new Pin
            {
                Icon = BitmapDescriptorFactory.FromView(new FenveraPinView
                {
                    BackgroundImage = "pin_user_default"
                }),
                Label = "",
                ZIndex = 0,
            };

            // Marks clicks on the own-location pin handled without raising UserSelected.
            EventHandler<PinClickedEventArgs> pinClicked = (sender, evt) =>
            {
                if (evt.Pin == myLocationPin)
                {
                    evt.Handled = true;
                }
            };

            Map.PinClicked += pinClicked;
            disposables.OnDispose(() => Map.PinClicked -= pinClicked);

            Map.Pins.Add(myLocationPin);
            disposables.OnDispose(() => Map.Pins.Remove(myLocationPin));

            // The pin keeps its default position until the first location arrives.
            userLocation.ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(latlng => myLocationPin.Position = new Position(latlng.Latitude, latlng.Longitude))
                .DisposeWith(disposables);

            return disposables;
        }

        /// <summary>
        /// Dispose ends the pin's subscriptions and click handler but leaves the pin on the map;
        /// OnItemRemoved in ShowUsers takes it off.
        /// </summary>
        public class PinDisposables : IDisposable
        {
            public Pin Pin { get; private set; }


            public CompositeDisposable Disposables { get;  } = new CompositeDisposable();

            public PinDisposables(Pin pin)
            {
                Pin = pin;
            }

            public void Dispose()
            {
                Disposables.Dispose();
            }
        }

        public IDisposable CenterViewOnCoordinates<TKey>(IObservable<IChangeSet<LatLng,TKey>> coordinates)
        {
            // Each map user event starts an inner sequence that is true at once and false 180
            // seconds later; Switch keeps only the newest, so touches at 0 s and 100 s give true
            // at 0 s and false at 280 s. StartWith(false) lets bounds through before any
            // interaction.
            var holdMapUpdates = Map.UserEvents
                .ManySelect(_ =>
                {
                    return Observable.Return(false)
                        .Delay(TimeSpan.FromSeconds(180))
                        .StartWith(true);
                })
                .Switch()
                .DistinctUntilChanged()
                .StartWith(false);

            // ToCollection yields the full current set on each change; empty sets are skipped
            // because the aggregate would be null and .Value would throw.
            return coordinates.ToCollection()
                    .Where(c => c.Count > 0)
                    .Select(coords => coords.Aggregate((MapBounds?)null, (bounds, c) =>
                    {
                        // The first coordinate seeds the bounds; each later one widens them.
                        if (!bounds.HasValue)
                        {
                            return new MapBounds(c);
                        }

                        return bounds.Value.ExpandedToIncludeCoordinates(c);
                    })
                    .Value)
                .CombineLatest(holdMapUpdates, (bounds, holdMapUpdate) =>
                {
                    // A null here is filtered out below. When the hold turns false, CombineLatest
                    // re-emits the latest bounds, so the camera catches up; clearing
                    // DetailedViewActive alone triggers nothing until one of the inputs emits.
                    if (holdMapUpdate || DetailedViewActive)
                        return (MapBounds?)null;

                    return bounds;
                })
                .Where(bounds => bounds.HasValue)
                .Select(bounds => bounds.Value)
                .ObserveOn(RxApp.MainThreadScheduler)
                .AddIndex()
                .Subscribe(indexedMapBounds =>
                {
                    var mapBounds = indexedMapBounds.Value;
                    mapBounds = mapBounds.ExpandToMinimumSize(MINIMUM_SPAN_DEGREES, MINIMUM_SPAN_DEGREES);
                    var mapSpan = mapBounds.MapSpan;
                    // Widens the fitted span around its center for a margin: 0.01 by 0.01 degrees
                    // becomes 0.02 by 0.015.
                    mapSpan = new MapSpan(mapSpan.Center, mapSpan.LatitudeDegrees * 2, mapSpan.LongitudeDegrees * 1.5);
                    Zoom(mapSpan, true);
                    // Also stored as the map's initial camera update, with zero padding.
                    Map.InitialCameraUpdate = CameraUpdateFactory.NewBounds(mapSpan.ToBounds(), 0);
                });
        }

        public void CenterAndZoomToLocation(double latitude, double longitude)
        {
            // A 0.001 degree span zooms in close; the flag is then set so later coordinate changes
            // do not pull the camera away.
            var mapSpan = new MapSpan(new Position(latitude, longitude), 0.001, 0.001);
            Zoom(mapSpan, true);

            DetailedViewActive = true; // Disable all map updates.
        }

        public void DetailedViewDisabled()
        {
            // Recentering resumes only when coordinates or the hold state next change.
            DetailedViewActive = false;
        }


        public void Zoom(MapSpan mapSpan, bool animate)
        {
            // Returns at once; the move runs on the main thread after a 500 ms wait, so of two
            // quick calls the later one moves last.
            Device.BeginInvokeOnMainThread(async () => {
                await Task.Delay(500); 
                Map.MoveToRegion(mapSpan, animate);
            });
        }

        void User_Tapped(object sender, EventArgs e)
        {
            // Taps whose element's BindingContext is not a User are ignored.
            if (((sender as BindableObject)?.BindingContext) is User user)
                _userSelected.OnNext(user);
        }

        private class FenveraUsersMapViewModel :INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public bool HasNoLocationUsers => NoLocationUsers.Count > 0;

            public ObservableCollectionExtended<User> NoLocationUsers { get; } = new ObservableCollectionExtended<User>();

            public FenveraUsersMapViewModel()
            {
                // Any change to the list also raises a change for HasNoLocationUsers, so bindings
                // re-read the count.
                NoLocationUsers.CollectionChanged += (sender, e) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(HasNoLocationUsers)));
            }
        }
    }
}
