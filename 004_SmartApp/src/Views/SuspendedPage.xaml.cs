/*
 * Code-behind for a page with logout and resume buttons, each of which runs its action under
 * ShowApiLoading with a matching message. Both commands are built once in the constructor. The
 * button click subscriptions are made on each activation and disposed along with it.
 */
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using ReactiveUI;
using ReactiveUI.XamForms;
using SmartApp.Common;
using SmartApp.Resources;
using SmartApp.State;
using SmartApp.Utility;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmartApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SuspendedPage : IActivatableSource
    {
        public UserSettings UserSettings {get;set;}
        public PermissionChecker PermissionChecker { get; set; }
        public Activatable Activatable { get; } = new Activatable();

        public SuspendedPage(UserSession userSession)
        {
            InitializeComponent();
            DI.Inject(this);

            ReactiveCommand<Unit, Unit> logout = ReactiveCommand.CreateFromTask(async () =>
            {
                await Utility.Utility.ShowApiLoading( Strings.logging_out, userSession.Logout);
            });

            ReactiveCommand<Unit, Unit> resume = ReactiveCommand.CreateFromTask(async () =>
            {
                // UserSettings is read only when resume runs, not when the command is built.
                await Utility.Utility.ShowApiLoading( Strings.resuming, UserSettings.ToggleSuspendStatus);
            });

            this.Activatable.WhenActivated = disposables =>
            {
                // Clicks are mapped to Unit because the commands take no parameter. InvokeCommand
                // skips clicks while the command cannot execute, such as while it is already
                // running.
                LogoutButton.Events().Clicked.Select(x => Unit.Default)
                    .InvokeCommand(logout)
                    .DisposeWith(disposables);
                ResumeButton.Events().Clicked.Select(x => Unit.Default)
                    .InvokeCommand(resume)
                    .DisposeWith(disposables);
            };
        }
    }
}
