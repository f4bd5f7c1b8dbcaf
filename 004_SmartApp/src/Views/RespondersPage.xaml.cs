/*
 * Shows responders and the device's own position on a map, and drives a header whose center text
 * and left icon follow either the active alarm circle or a selected responder. On each activation
 * the page builds a view model around the shared selectedUser subject, wires user, location,
 * beacon and alarm streams into the map, and only then connects the published GPS stream. Picking
 * a user on the map either opens the alarm page for an unresolved alarm or zooms to the user and
 * pushes them into selectedUser, which the header and view model observe. The header's left icon
 * clears that selection and restores the regular zoom.
 */
using System;
using System.Linq;
using ReactiveUI;
using ReactiveUI.XamForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using DynamicData;
using DynamicData.Binding;
using SmartApp.Common;
using SmartApp.Logic;
using SmartApp.Model;
using SmartApp.Model.Enum;
using SmartApp.Resources;
using SmartApp.State;
using SmartApp.Utility;
using LatLng = SmartApp.Model.LatLng;

namespace SmartApp.Views
{
	public partial class RespondersPage : ReactiveContentPage<ReactiveObject>, IHeaderInfoSource, IActivatableSource
	{
		public LocationTracker LocationTracker { get; set; }
		public UserAlarm UserAlarm { get; set; }
		public ActiveAlarmCircle ActiveAlarmCircle { get; set; }
		public Drateza Drateza { get; set; }
		public Responders Responders { get; set; }
		public API Api { get; set; }
		public Settings Settings { get; set; }
		public SmartApp.State.IncomingAlarms IncomingAlarms { get; set; }
		public ActivePageView ActivePage { get; set; }

		public IHeaderInfo HeaderInfo { get; }
		public Activatable Activatable { get; } = new Activatable();

		/// <summary>
		/// Blocks repeated center-text taps while a ChooseNewAlarmCircle call is running; the
		/// finally block resets it even when the call fails.
		/// </summary>
		private bool isAlreadyPressed;
		/// <summary>
		/// Shared by the page, header and view model; null means no user is selected, which is also
		/// the starting value.
		/// </summary>
		public BehaviorSubject<User> selectedUser = new BehaviorSubject<User>(null);
		/// <summary>
		/// Built on each activation; ZoomToNormalLevel reads it, so it must not run before the page
		/// has been activated once.
		/// </summary>
		private IObservable<IChangeSet<LatLng, int>> RegularZoomLevel;
		/// <summary>
		/// Keeps the current activation's CompositeDisposable so subscriptions made later, in
		/// ZoomToNormalLevel, end with that activation.
		/// </summary>
		private CompositeDisposable disposable;

		
		
		public RespondersPage(HomePage homePage)
		{
			InitializeComponent();

			// Given the same selectedUser subject as the view model, so the header reacts to map
			// selections.
			HeaderInfo = new RespondersHeaderInfo(homePage, this, selectedUser);
			DI.Inject(this);

			Activatable.WhenActivated = (CompositeDisposable disposables) =>
			{
				// A new view model per activation, set back to null when the activation's
				// disposables are disposed.
				ViewModel = new RespondersPageViewModel(selectedUser);
				disposables.Add(Disposable.Create(() => ViewModel = null));

				disposable = disposables;
				// AutoRefresh re-emits a user whenever its Location changes, so the map and the
				// zoom filter below see moves, not just adds and removes.
				var userCache = Responders.Users.AutoRefresh(user => user.Location);

				Map.ShowUsers(userCache).DisposeWith(disposables);

				
				// Publish shares one GPS subscription among all consumers; nothing flows until
				// Connect, which comes after every subscriber is attached.
				var cachedForegroundLocationPublished = LocationTracker.ForegroundGpsLocations.Publish();

				// A beacon with a non-empty EntityName overrides GPS; if beacon info is null or
				// its EntityName is empty, the GPS coordinates are used. CombineLatest emits only
				// after both sources have emitted once.
				var currentLocation = cachedForegroundLocationPublished.Select(arg => arg.Coordinates).CombineLatest(
					Drateza.BeaconInfo,
					(gpsCoordinates, beaconInfo) => 
						string.IsNullOrEmpty(beaconInfo?.EntityName) ? gpsCoordinates : beaconInfo.Value.Coordinates)
					.DistinctUntilChanged();

				//Show user location
				Map.ShowUserLocation(currentLocation).DisposeWith(disposables);
				
				// Current coordinates of users that have a location, merged with the device's own
				// position under key 0, then batched every Settings.UpdateRate milliseconds so the
				// map recenters at most once per batch.
				RegularZoomLevel = userCache.Filter(u => u.Location != null)
					.Transform(user => user.Location.Value.CurrentCoordinates)
					.Or(currentLocation.ToObservableChangeSet(latlng => 0))
					.Batch(TimeSpan.FromMilliseconds(Settings.UpdateRate));
				
				// The map id is set only while the user is in an alarm; outside an alarm it is set
				// to null.
				UserAlarm.IsInAnyAlarm().CombineLatest(Drateza.ScanningMapId, 
					(inAlarm, scanningMapId) => inAlarm ? scanningMapId : null)
					.Subscribe(mapId => Map.Map.DratezaMapId = mapId)
					.DisposeWith(disposables);

				Drateza.BeaconInfo
					.Subscribe(beaconInfo =>
					{
						// Without beacon info the floor falls back to 0 and the highlighted entity
						// is cleared.
						Map.Map.DratezaFloor = beaconInfo?.Floor ?? 0;
						Map.Map.DratezaHighlightedEntityId = beaconInfo?.EntityId;
					})
					.DisposeWith(disposables);

				//Focus map on new location
				Map.CenterViewOnCoordinates(RegularZoomLevel).DisposeWith(disposables);

				cachedForegroundLocationPublished.Connect().DisposeWith(disposables);

				//When an user circle is pressed, center on it, and then show user details
				Map.UserSelected.Subscribe(OnUserSelected).DisposeWith(disposables);
			};
		}

		/// <summary>
		/// Marks this page active, then refreshes in the background: with an active alarm id it
		/// fetches that alarm and replaces the incoming alarms as a live update, otherwise it
		/// refetches the current alarm circle. API errors are shown rather than thrown.
		/// </summary>
		protected override void OnAppearing()
		{
			ActivePage.SetActivePage(EContentPage.ResponderPage);
			var activeAlarm = UserAlarm.GetActiveAlarm;

			//Update alarm if it exists
			if (activeAlarm != null && activeAlarm.Id != null)
			{
				Task.Run(async () =>
				{
					try
					{
						var json = await Api.GetAlarm((long) activeAlarm.Id);
						var alarms = json?.ToObject<SmartApp.Model.JSON.IncomingAlarms>();
						if (alarms != null)
						{
							IncomingAlarms.UpdateFull(alarms.Alarms, AbstractCollectionState<SmartApp.Model.IncomingAlarm, SmartApp.Model.JSON.IncomingAlarm, long>.UpdateTrigger.LiveUpdate);
						}
					}
					catch (ApiException e)
					{
						e.ShowApiError();
					}
				});
			}
			else
				Task.Run(async () =>
				{
					try
					{
						await DI.Get<StateRetriever>().GetAndProcessCurrentAlarmCircle(true);
					}
					catch (ApiException e)
					{
						e.ShowApiError();
					}
				});
		}
		
		

		/// <summary>
		/// Runs off the UI thread. A user with a non-default ActiveAlarmId has that alarm refreshed
		/// first; an unresolved alarm opens AlarmPage instead of zooming, a resolved one falls
		/// through to zooming, and a null result does nothing. UI work is marshalled to the main
		/// thread.
		/// </summary>
		private void OnUserSelected(User user)
		{
			Task.Run(async () =>
			{
				if (user.ActiveAlarmId != default)
				{
					try
					{
						var alarm = await IncomingAlarms.ExtraUpdateForAlarm(user.ActiveAlarmId);
						if (alarm != null)
						{
							if (alarm.State != Alarm.AlarmState.Resolved)
							{
								Device.BeginInvokeOnMainThread(async () =>
								{
									await Navigation.PushAsync(new AlarmPage(alarm));
								});
								return;
							}

							Device.BeginInvokeOnMainThread(() => ZoomAndSelectUser(user));
						}
					}
					catch (ApiResponseException e)
					{
						e.ShowApiError();
					}
				}
				else
				{
					Device.BeginInvokeOnMainThread(() => ZoomAndSelectUser(user));
				}
			});
		}

		/// <summary>
		/// Users without a location are ignored, leaving the current selection unchanged.
		/// </summary>
		private void ZoomAndSelectUser(User user)
		{
			if (user.Location.HasValue)
			{
				Map.CenterAndZoomToLocation(user.Location.Value.Coordinates.Latitude,
					user.Location.Value.Coordinates.Longitude);
				selectedUser.OnNext(user);
			}
		}
		
		/// <summary>
		/// Adds another centering subscription to the current activation's disposables.
		/// </summary>
		private void ZoomToNormalLevel()
		{
			Map.CenterViewOnCoordinates(RegularZoomLevel).DisposeWith(disposable);
		}
		
		/// <summary>
		/// Ignored while a previous request is still pending or while the user is in an alarm.
		/// </summary>
		public void CenterTextClicked()
		{
			if (!isAlreadyPressed)
			{
				if (!UserAlarm.IsInAlarm)
				{
					isAlreadyPressed = true;
					Task.Run(async () =>
					{
						try
						{
							await ActiveAlarmCircle.ChooseNewAlarmCircle();
						}
						catch (ApiException e)
						{
							e.ShowApiError();
						}
						finally
						{
							isAlreadyPressed = false;
						}
					});
				}
			}
		}

		
		class RespondersHeaderInfo : HomePage.SubHeaderInfo
		{
			private readonly RespondersPage _respondersPage;
			private readonly BehaviorSubject<User> _selectedUser;

			public RespondersHeaderInfo(HomePage homePage, RespondersPage respondersPage, 
				BehaviorSubject<User> selectedUser) : base(homePage)
			{
				_respondersPage = respondersPage;
				_selectedUser = selectedUser;
			}

			public override void CenterTextClicked()
			{
				_respondersPage.CenterTextClicked();
			}

			/// <summary>
			/// Switch follows the name of whichever circle is currently active; with no circle it
			/// emits an empty string.
			/// </summary>
			private IObservable<string> ActiveAlarmCircleName =>
				_respondersPage.ActiveAlarmCircle.ActiveCircle.Select(circle =>
					circle?.WhenAnyValue(c => c.Name) ?? Observable.Return(""))
					.Switch();
			
			private IObservable<string> SelectedUserName => _selectedUser
				.Select(u => u?.WhenAnyValue(n => n.Name) ?? Observable.Return(""))
				.Switch();

			/// <summary>
			/// A non-empty user name wins; with no selection the user name is "" so the circle name
			/// is shown.
			/// </summary>
			public override IObservable<string> CenterText => ActiveAlarmCircleName
				.CombineLatest(SelectedUserName, (circleName, userName) => userName == "" ? circleName : userName);
			
			public override IObservable<Color> CenterTextBackground => Observable.Return(Color.FromHex("#c46434"));
			public override IObservable<Color> CenterTextForeground => Observable.Return(Color.White);
			/// <summary>
			/// Shows Back while a user is selected and otherwise the base page's icon.
			/// </summary>
			public sealed override IObservable<HeaderView.LeftIcon> LeftIcon => _selectedUser
				.Select(user => user == null? base.LeftIcon : Observable.Return(HeaderView.LeftIcon.Back)).Switch();
			public sealed override IObservable<bool> RightButtonEnabled => Observable.Return(true);

			/// <summary>
			/// With a selection, it restores the regular zoom, closes the detail view and clears
			/// selectedUser, which switches the icon and center text back.
			/// </summary>
			public override void LeftIconClicked()
			{
				if (_selectedUser.Value == null)
				{
					base.LeftIconClicked();
				}
				else
				{
					_respondersPage.ZoomToNormalLevel();
					_respondersPage.Map.DetailedViewDisabled();
					_selectedUser.OnNext(null);
				}
			}
		}
		
		
		class RespondersPageViewModel : ReactiveObject
		{
			private readonly IObservable<User> selectedUser;

			public IObservable<bool> ShowSelectedUserInterface => selectedUser.Select(u => u != null);

			public RespondersPageViewModel(IObservable<User> selectedUser)
			{
				this.selectedUser = selectedUser;
			}

			/// <summary>
			/// Emits the selected user only while its Location is non-null and null otherwise;
			/// DistinctUntilChanged drops repeats as the location updates.
			/// </summary>
			private IObservable<User> SelectedUserWithLocation => selectedUser
				.Select(user =>
				{
					if (user == null) return Observable.Return<User>(null);
					
					return user.WhenAny(u => u.Location, locationChange =>
					{
						if (locationChange.Value == null) return null;
						return user;
					});
				})
				.Switch().DistinctUntilChanged();

			/// <summary>
			/// A stored Place is preferred; when it is null, the address is geocoded from the
			/// user's location.
			/// </summary>
			public IObservable<string> SelectedUserAddress => SelectedUserWithLocation
				.Select(user =>
				{
					if (user == null) return Observable.Return("");

					return user.WhenAnyValue(u => u.Place).Select(place =>
					{
						if (place != null) return Observable.Return(place);
						
						return LocationEx.Geocode(user.WhenAnyValue(u => u.Location));
					}).Switch();
				})
				.Switch();
			
			public IObservable<string> SelectedLocationArrived => SelectedUserWithLocation
				.Select(user =>
				{
					if (user == null) return Observable.Return("");

					return user.WhenAnyValue(u => u.LocationArrivedTimestamp)
						.Select(time => time == null ? "" : string.Format(Strings.since_x, time.Value.DateTimeToString()));
				})
				.Switch();
			
			public IObservable<string> SelectedUserLastUpdated => selectedUser
				.Select(user =>
				{
					if (user == null) return Observable.Return("");

					return user.WhenAnyValue(u => u.LastUpdateTimestamp)
						.Select(time =>
						{
							if (time == null) return Observable.Return(Strings.never);
							var stringTime = time.Value.DateTimeToString();
							// Duration makes this absolute, so timestamps slightly in the future
							// also count. Example: a timestamp 30 seconds old shows "now", and the
							// formatted time replaces it 120 seconds after this subscription
							// starts, not after the timestamp.
							if ((DateTimeOffset.Now - time.Value).Duration() < TimeSpan.FromSeconds(120)) {
								return Observable.Timer(TimeSpan.FromSeconds(120))
									.Select(l => stringTime)
									.StartWith(Strings.now);
							}
							return Observable.Return(stringTime);
						}).Switch()
						.Select(stringTime => string.Format(Strings.last_updated_x, stringTime));
				})
				.Switch();
		}
	}
}
