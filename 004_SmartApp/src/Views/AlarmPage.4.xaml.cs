using System;
using System.Reactive;
using Xamarin.Essentials;
using Xamarin.Forms;
using ReactiveUI;
using ReactiveUI.XamForms;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using SmartApp.Common;
using SmartApp.Model;
using SmartApp.Services;
using SmartApp.Utility;
using Autofac.Core;
using DynamicData;
using SmartApp.State;
using AlarmState = SmartApp.Model.Alarm.AlarmState;

namespace SmartApp.Views
{
	public partial class AlarmPage : ContentPage, IHeaderInfoSource, IActivatableSource
	{
		public AlarmPage()
		{
			this.InitializeComponent();

			this.WhenActivated(disposables =>
			{
				this.Alarms.UpdateAlarmFrequently(alarm.Id, this.Drateza.CurrentIsInitialized);

				disposables.OnDispose(UpdateShownAlarm);

                Escalate
                    .ThrownExceptions
                    .Subscribe(ex =>
                    {
                        switch (ex)
                        {
                            case ApiException apiException:
                                Utility.Utility.ShowApiError(apiException);
                                break;
                            // Only API errors are shown to the user; anything else is rethrown.
                            default: throw ex;
                        }
                    })
                    .DisposeWith(disposables);

                // Bind UI to view model
                this.BindingContext = new AlarmViewModel(this, this.Alarm, this.UserAlarm, this.Voip, this.AlarmAudioPlayer, Escalate);

                // Bind commands
                this.AcceptButton
                    .Events()
                    .Clicked
                    .Select(arg => Unit.Default)
                    .InvokeCommand(Accept)
                    .DisposeWith(disposables);

                this.RejectButton
                    .Events()
                    .Clicked
                    .Select(arg => Unit.Default)
                    .InvokeCommand(Reject)
                    .DisposeWith(disposables);
                
                // Both buttons stay disabled while either command runs, so accept and reject
                // cannot overlap.
                Accept.IsExecuting.CombineLatest(Reject.IsExecuting, (accepting, rejecting) => accepting || rejecting).Subscribe(isAcceptingOrRejecting =>
                {
                    this.AcceptButton.IsEnabled = !isAcceptingOrRejecting;
                    this.RejectButton.IsEnabled = !isAcceptingOrRejecting;
                }).DisposeWith(disposables);

                // Only API errors are surfaced; other exceptions from the commands are dropped
                // here.
                Observable.Merge(
                    Accept.ThrownExceptions,
                    Reject.ThrownExceptions
                    ).Where(e => e is ApiException).Cast<ApiException>().Subscribe(Utility.Utility.ShowApiError).DisposeWith(disposables);

                // When the alarm becomes resolved, an empty change set replaces the responder
                // stream, and Switch drops the old subscription.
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
                    .DisposeWith(disposables);

                // Published so the GPS stream is subscribed once and shared; it starts only at
                // Connect, after every consumer below has subscribed.
                var observable = this.LocationTracker.ForegroundGpsLocations.Publish();

                // The indoor beacon position wins over GPS whenever it names an entity; nothing is
                // emitted until both GPS and the beacon stream have produced a value.
                var userCoordinates = observable.Select(arg => arg.Coordinates)
                    .CombineLatest(this.Drateza.BeaconInfo, (gpsCoordinates, beaconInfo) => !string.IsNullOrEmpty(beaconInfo?.EntityName) ? beaconInfo.Value.Coordinates : gpsCoordinates)
                    .DistinctUntilChanged();

                this.Map.ShowUserLocation(userCoordinates)
                    .DisposeWith(disposables);

                // AutoRefresh re-evaluates the filter and transform when a responder's location
                // changes, so a responder who gains or loses a location enters or leaves the
                // centring set.
                var sharedUserCoordinates = users
                    .AutoRefresh(u => u.Location)
                    .Filter(user => user.Location.HasValue)
                    .Transform(user => user.Location.Value.CurrentCoordinates, true);

                // The own position gets the fixed key 0 and a size limit of 1, so it is one
                // replaced entry merged with responder positions; changes are batched at the
                // configured update rate.
                var coordinates = sharedUserCoordinates
                    .Or(userCoordinates.ToObservableChangeSet(latlng => 0, limitSizeTo: 1))
                    .Batch(TimeSpan.FromMilliseconds(this.Settings.UpdateRate));

                this.Map.CenterViewOnCoordinates<int>(coordinates)
                    .DisposeWith(disposables);
                
                // Connect last, so no early GPS fix is lost before the map and centring pipelines
                // are attached.
                observable.Connect().DisposeWith(disposables);
                
                this.Alarm.Actor
                    .WhenAnyValue(a => a.Location)
                    .Select(location => location?.Drateza)
                    .DistinctUntilChanged()
                    .Subscribe(beaconInfo =>
                    {
                        bool condition = true;
                        // Floor plan updates are skipped on iOS versions below 13.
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
                    .DisposeWith(disposables);

                this.Alarm.WhenAnyValue(a => a.State)
                    .Subscribe(OnStateChanged)
                    .DisposeWith(disposables);

                this.Map.UserSelected
                    .Subscribe(this.OnUserSelected)
                    .DisposeWith(disposables);

                // Dispatched to the main thread because dismissal runs while the page deactivates.
                disposables.OnDispose(() => Device.BeginInvokeOnMainThread(async () => await this.Alarm.DismissAlarmServers(alarm)));
            });
		}
	}
}
