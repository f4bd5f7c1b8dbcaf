/*
 * Sets up the alarm screen. On construction it logs an analytics event and resolves its view model
 * from the Splat locator. Each time the page activates, it wires Reject and Accept button clicks
 * to the view model's RejectAlarm and AcceptAlarm commands; these subscriptions are disposed when
 * the page deactivates.
 */
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Disposables;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ReactiveUI;
using ReactiveUI.XamForms;
using Acr.UserDialogs;
using Plugin.BLE.Abstractions.Contracts;
using System.Reactive.Threading.Tasks;
using Splat;

using Microsoft.AppCenter.Analytics;

namespace SmartApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class AlarmPage : ContentPage, IHeaderInfoSource, IActivatableSource
    {
        public AlarmPage()
        {
            InitializeComponent();

            Analytics.TrackEvent("AlarmPage");

            // Resolved before WhenActivated runs, because both command bindings cast this property
            // back to IAlarmPageViewModel.
            this.ViewModel = Splat.Locator.Current.GetService<SmartApp.ViewModels.IAlarmPageViewModel>();

            this
                .WhenActivated(
                    disposables =>
                    {
                        // ACK/REJECT
                        RejectButton.Events().Clicked
                            .Select(_ => true)
                            .InvokeCommand((SmartApp.ViewModels.IAlarmPageViewModel)ViewModel, x => x.RejectAlarm)
                            .DisposeWith(disposables);

                        // Each click maps to true, which is passed as the command parameter.
                        AcceptButton.Events().Clicked
                            .Select(_ => true)
                            .InvokeCommand((SmartApp.ViewModels.IAlarmPageViewModel)ViewModel, x => x.AcceptAlarm)
                            .DisposeWith(disposables);
                    });
        }

        public IViewModel ViewModel { get; }
    }
}
