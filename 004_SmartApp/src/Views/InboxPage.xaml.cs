/*
 * Shows the alert inbox as a list of view models built from the shared alert source, newest first,
 * and opens an alarm page when an alert is picked from the list or from a tapped local
 * notification. When the page is activated it subscribes to notification clicks and to the alert
 * source. Both subscriptions, plus each view model's own disposables, go into the activation's
 * disposable set. Both ways of opening an alert end in AlertClicked, which a static flag guards.
 * Each time the page appears it scrolls to the top and asks for the alerts to be fetched and
 * processed again.
 */
using SmartApp.Common;
using SmartApp.Logic;
using static SmartApp.Model.Alarm;
using SmartApp.Model.Alert;
using SmartApp.Model.Enum;
using SmartApp.Utility;
using SmartApp.Utility.UserDialogsEx;
using SmartApp.State;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ReactiveUI.XamForms;
using DynamicData;
using DynamicData.Binding;
using Acr.UserDialogs;
using SmartApp.Resources;
using ReactiveUI;
using Newtonsoft.Json.Linq;
using Microsoft.AppCenter.Analytics;

namespace SmartApp.Views
{
    public partial class InboxPage : ContentPage, IHeaderInfoSource, IActivatableSource
    {
        ReadOnlyObservableCollection<AlertViewModel> _alertViewModels;
        /// <summary>
        /// Static, so every InboxPage instance shares it. It is true while AlertClicked is
        /// awaiting, and any click that arrives in that time is dropped, not queued.
        /// </summary>
        static bool IsOpeningInboxMessage = false;

        public Alerts Alerts { get; set; }
        public IncomingAlarms Alarms { get; set; }
        public API Api { get; set; }
        public ActivePageView ActivePage { get; set; }
        public StateRetriever StateRetriever { get; set; }
        public ILocalNotificationService LocalNotificationService { get; set; }

        public ReadOnlyObservableCollection<AlertViewModel> AlertViewModels => _alertViewModels;

        public IHeaderInfo HeaderInfo { get; }
        public Activatable Activatable { get; } = new Activatable();

        class InboxHeaderInfo : HomePage.SubHeaderInfo
        {
            public InboxHeaderInfo(HomePage homePage) : base(homePage)
            {
            }

            public override IObservable<string> CenterText => Observable.Return(Strings.inbox);
            public sealed override IObservable<bool> RightButtonEnabled => Observable.Return(value: true);
        }

        public InboxPage(HomePage homePage)
        {
            // Fills the injected properties used below; the shown code sets them nowhere else.
            DI.Inject(this);
            HeaderInfo = new InboxHeaderInfo(homePage);

            InitializeComponent();

            this.Activatable.WhenActivated = (CompositeDisposable disposables) =>
            {
                LocalNotificationService.NotificationClicked.ObserveOn(RxApp.MainThreadScheduler).Subscribe(evt =>
                    {
                        // If the alert is not known locally but the notification carried a
                        // payload, it is deserialized and added, so later Find calls for this id
                        // succeed.
                        var alert = Alerts.Find((int)evt.AlertId);
                        if (alert == null && evt.Alert != null)
                        {
                            alert = ((JToken)evt.Alert).ToObject<Alert>();
                            Alerts.AddAlert(alert);
                        };

                        if (alert != null)
                        {
                            AlertClicked(alert, evt.manualTapped);
                        }
                        else
                        {
                            // Neither a local alert nor a payload: only an analytics event is sent
                            // and nothing opens.
                            Analytics.TrackEvent("Possible explaination for bug 1046", null);
                        };

                    }).DisposeWith(disposables);

                // NotEmpty skips empty change sets. DisposeMany disposes a view model when its
                // alert leaves the source. Bind switches from item-by-item updates to a full reset
                // for change sets larger than 25.
                Alerts.sourceObservable
                    .Connect()
                    .NotEmpty()
                    .Transform(alert =>
                    {
                        var viewModel = new AlertViewModel(alert);
                        disposables.Add(viewModel.disposables);
                        return viewModel;
                    })
                    .DisposeMany()
                    .Sort(SortExpressionComparer<AlertViewModel>
                        .Descending(a => a.TimeStamp))
                    .ObserveOn(RxApp.MainThreadScheduler)
                    .Bind(out _alertViewModels, 25)
                    .Do(change =>
                    {
                        // Takes the first Add in the change set, if any, and scrolls it to the top
                        // so a newly arrived alert is visible.
                        var mostRecentAdd = change.Where(c => c.Reason == ChangeReason.Add).Select(c => c.Current).FirstOrDefault();
                        if (mostRecentAdd == null)
                        {
                            return;
                        }
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            alertsListView.ScrollTo(mostRecentAdd, ScrollToPosition.Start, false);
                        });
                    })
                    .Subscribe()
                    .DisposeWith(disposables);

                // Bind has already assigned _alertViewModels while the pipeline was being built,
                // so it is not null here.
                alertsListView.BindingContext = this;
                alertsListView.ItemsSource = _alertViewModels;
            };
        }

        void OnListViewItemTapped(object sender, ItemTappedEventArgs e)
        {
            var listView = ((ListView)sender);
            // Clearing the selection lets the same row fire ItemSelected again on the next tap.
            // The clear itself raises ItemSelected with no item, which the null check below
            // ignores.
            listView.SelectedItem = null;
        }

        async void OnListViewItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var alertViewModel = ((ListView)sender).SelectedItem as AlertViewModel;
            if (alertViewModel != null)
            {
                var alertId = alertViewModel.Id;
                var alert = Alerts.Find(alertId);

                if (alert != null)
                {
                    await AlertClicked(alert, manualTapped: true);
                }
            }
        }

        /// <summary>
        /// Only IncomingAlarmAlert does anything; other alert types just pass through the guard.
        /// The alarm is refreshed first, so a stale inbox entry for a resolved alarm shows a toast
        /// instead of a page.
        /// </summary>
        async Task AlertClicked(Alert alert, bool manualTapped)
        {
            if (IsOpeningInboxMessage == false)
            {
                IsOpeningInboxMessage = true;

                try
                {
                    if (alert is IncomingAlarmAlert incomingAlarmAlert)
                    {
                        var alarm = await Alarms.ExtraUpdateForAlarm(incomingAlarmAlert.AlarmId);
                        if (alarm != null && alarm.State != AlarmState.Resolved)
                        {
                            // Also true when the navigation stack is empty, because LastOrDefault
                            // then returns null.
                            if (Navigation.NavigationStack.LastOrDefault() is AlarmPage == false)
                            {
                                await Navigation.PushAsync(new AlarmPage(alarm));
                            }
                            else if (Navigation.NavigationStack.LastOrDefault() is AlarmPage alarmPage &&
                                (manualTapped || alarmPage.Alarm.State == AlarmState.Resolved))
                            {
                                await Navigation.PopAsync();
                                await Navigation.PushAsync(new AlarmPage(alarm));
                            };
                        }
                        else
                        {
                            UserDialogs.Instance.ToastSafe(Strings.alarm_no_longer_active);
                        }
                    }
                }
                catch (ApiException apiEx)
                {
                    Utility.Utility.ShowApiError(apiEx);
                }
                finally
                {
                    // Runs on success, on ApiException and on any other exception, so the guard is
                    // never left stuck.
                    IsOpeningInboxMessage = false;
                }
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            this.ActivePage.SetActivePage(EContentPage.InboxPage);

            Device.BeginInvokeOnMainThread(async () =>
            {
                alertsListView.ScrollTo(0, ScrollToPosition.Start, false);
                // Resolves StateRetriever through DI.Get instead of the injected property.
                await DI.Get<StateRetriever>().GetAndProcesAlerts();
            });
        }

        /// <summary>
        /// Tapping the center header text does nothing.
        /// </summary>
        public void CenterTextClicked()
        {
        }

        /// <summary>
        /// Fixed header text and colors; the subheader's center text comes from InboxHeaderInfo.
        /// </summary>
        public IObservable<string> CenterText()
        {
            return Observable.Return("INBOX");
        }

        public IObservable<Color> CenterTextBackground()
        {
            return Observable.Return(Color.White);
        }

        public IObservable<Color> CenterTextForeground()
        {
            return Observable.Return(Color.Black);
        }
    }
}
