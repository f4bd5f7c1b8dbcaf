/*
 * Shows an about screen whose binding context holds the app version and build, opens external
 * pages or an email client when links are tapped, and supplies a header that pops back on the left
 * icon and offers logout on the right. Logout asks for confirmation, then ends the user session
 * and removes the alarm circle under a loading indicator. Tapping the version asks for a password
 * and opens the debug page when it matches.
 */
using System;
using Acr.UserDialogs;
using SmartApp.State;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SmartApp.Common;
using SmartApp.Resources;
using SmartApp.Utility;
using System.Threading.Tasks;
using ReactiveUI;
using ReactiveUI.XamForms;
using SmartApp.Utility.UserDialogsEx;
using System.Reactive;
using System.Reactive.Linq;

namespace SmartApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutPage : ContentPage, IHeaderInfoSource
    {
        private int Taps;
        private DateTimeOffset LastTap = DateTimeOffset.MinValue;
        
        /// <summary>
        /// The header's logout handler reads this and ActiveAlarmCircle, so both must be set before
        /// logout is confirmed.
        /// </summary>
        public UserSession UserSession { get; set; }

        public ActiveAlarmCircle ActiveAlarmCircle { get; set; }

        /// <summary>
        /// Each read builds a new header object wrapping this page.
        /// </summary>
        public IHeaderInfo HeaderInfo => new AboutHeaderInfo(this);

        private class AboutHeaderInfo : SimplePageHeaderInfo
        {
            public AboutHeaderInfo(AboutPage aboutPage) : base(aboutPage, Strings.about) {}

            public override void LeftIconClicked()
            {
                _page.Navigation.PopAsync(false);
            }

            public override void RightIconClicked()
            {
                // The confirmation and logout run on a thread-pool task, so the click handler
                // returns at once without awaiting them.
                Task.Run(async () =>
                {
                    // Only a true answer logs out; false matches no case and does nothing.
                    switch (await UserDialogsEx.YesNo(UserDialogs.Instance, Strings.logout + "?"))
                    {
                        case true:
                            await Utility.Utility.ShowApiLoading(Strings.logging_out, async () =>
                            {
                                // The session logout is awaited before the alarm circle is
                                // removed, and both run inside the loading wrapper.
                                await ((AboutPage) _page).UserSession.Logout();
                                ((AboutPage) _page).ActiveAlarmCircle.RemoveAlarmCircle();
                            });
                            break;
                    }
                });
            }

            public override IObservable<HeaderView.RightIcon> RightIcon
            {
                get { return Observable.Return(HeaderView.RightIcon.Logout); }
            }

            public sealed override IObservable<bool> RightButtonEnabled
            {
                get { return Observable.Return(true); }
            }
        }
        
        public AboutPage()
        {
            DI.Inject(this);
            // The version text is "version (build)", e.g. version 1.2 with build 34 gives "1.2
            // (34)", placed into the localized version_x template.
            BindingContext =
                   new ObservableValue<string>(string.Format(Strings.version_x, string.Format("{0} ({1})", AppInfo.Version, AppInfo.BuildString)));

            InitializeComponent();
        }

        private void Version_Tapped(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                var promptResult = await UserDialogs.Instance.PromptAsync(new PromptConfig()
                {
                    Message = Strings.debug_password,
                    Text = "",
                    InputType = InputType.Password,
                    OkText = Strings.oke_button,
                    CancelText = Strings.cancel
                });
                // Waits 500 ms after the prompt closes before any navigation.
                await Task.Delay(500);

                // Cancel, or any text other than the fixed string, leaves the page as it is.
                if (promptResult.Ok && promptResult.Text == "DEBUG_PASSWORD_PLACEHOLDER")
                {
                    await GoToDebug();
                }
            });
        }

        private async Task GoToDebug()
        {
            await Navigation.PushAsync(new DebugPage());
        }
        
        /// <summary>
        /// Each link handler passes a fixed URI to Utility.OpenUri; the last one uses a mailto URI.
        /// </summary>
        public void Terms_Tapped(object sender, EventArgs e)
        {
            Utility.Utility.OpenUri(new Uri("https://www.vendor.example/general-conditions/"));
        }

        public void Privacy_Tapped(object sender, EventArgs e)
        {
            Utility.Utility.OpenUri(new Uri("https://www.vendor.example/privacy-policy/"));
        }

        public void Guide_Family_Tapped(object sender, EventArgs e)
        {
            Utility.Utility.OpenUri(new Uri("https://vendor.example/quickguide/familie/welkom/"));
        }

        public void Guide_Bussiness_Tapped(object sender, EventArgs e)
        {
            Utility.Utility.OpenUri(new Uri("https://vendor.example/quickguide/zakelijk/"));
        }

        public void FAQ_Tapped(object sender, EventArgs e)
        {
            Utility.Utility.OpenUri(new Uri("https://www.vendor.example/families/hoe-werkt-het/"));
        }

        public void Email_Us_Tapped(object sender, EventArgs e)
        {
            Utility.Utility.OpenUri(new Uri("mailto:info@vendor.example"));
        }
    }
}
