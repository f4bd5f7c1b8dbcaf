/*
 * Code-behind for the login page. It enables the login button only while both credential fields
 * are filled, a push token is available and the message buffer is empty, then signs in and
 * requests permissions on success. Its subscriptions are created when the page activates and are
 * disposed when it deactivates. Login failures restore the form and show a temporary error. Link
 * handlers build web addresses from the configured server environment, and a hidden tap sequence
 * on the version label lets matching users switch environments.
 */
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ReactiveUI;
using System.Threading.Tasks;
using SmartApp.Resources;
using SmartApp.State;
using SmartApp.Views.Helpers;
using ReactiveUI.XamForms;
using SmartApp.Utility;
using SmartApp.Utility.UserDialogsEx;
using SmartApp.Common;

namespace SmartApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : ReactiveContentPage<ReactiveObject>
    {
        private readonly Settings _settings;
        private readonly Lazy<MessageBuffer> _messageBuffer;
        private readonly PushToken _pushToken;
        private readonly PermissionChecker _permissionChecker;
        private readonly UserSession _userSession;
        /// <summary>
        /// State for the hidden version-tap gesture; _tapTime marks the first tap of the current
        /// run, not the latest one.
        /// </summary>
        private int _taps = 0;
        private DateTime _tapTime;
        private bool _showTapDialog;
        private const int TAP_COUNT = 5;
        private const int TAP_INTERVAL_SECONDS = 2;

        /// <summary>
        /// Raises OnPropertyChanged so XAML bindings against this page see changes, since
        /// BindingContext is set to the page itself on activation.
        /// </summary>
        public string PassWordText
        {
            get => _PassWordText;
            set
            {
                _PassWordText = value;
                OnPropertyChanged();
            }
        }
        private string _PassWordText = string.Empty;

        public LoginPage(UserSession userSession, PushToken pushToken, Settings settings, Lazy<MessageBuffer> messageBuffer, PermissionChecker permissionChecker)
        {
            _settings = settings;
            _messageBuffer = messageBuffer;
            _pushToken = pushToken;
            _permissionChecker = permissionChecker;
            _userSession = userSession;

            InitializeComponent();

            SetServerEnvironmentLabel();

            // Everything inside runs on each activation, and anything registered with dispose is
            // torn down on deactivation, so handlers do not pile up across visits.
            this.WhenActivated(dispose =>
            {
                // CombineLatest emits nothing until all three sources have produced a value, so
                // the button's state stays unset until a token event and a buffer state have
                // arrived.
                var canExecute = Observable.CombineLatest(
                    this.WhenAnyValue(x => x.Username.Text, x => x.Password.Text)
                        .Select(tuple =>
                        {
                            (var username, var password) = tuple;
                            return !string.IsNullOrWhiteSpace(username) && !string.IsNullOrWhiteSpace(password);
                        }),
                    _pushToken.HasTokenEvents,
                    _messageBuffer.Value.IsContainingMessages(),
                    (credentialsValid, hasToken, isContainingMessages) =>
                    {
                        // RequestToken is called every time any of the three inputs emits, not
                        // only once.
                        _pushToken.RequestToken();
                        return credentialsValid && hasToken && !isContainingMessages;
                    });
                var loginButtonCommand = ReactiveCommand.CreateFromTask(async () =>
                {
                    Loading.IsRunning = true;
                    Loading.IsVisible = true;
                    Username.IsEnabled = false;
                    Password.IsEnabled = false;
                    var converter = new PasswordTextConverter();
                    // The field's text is passed through PasswordTextConverter.ConvertBack, and
                    // the result is what gets sent to Login.
                    var passValue = converter.ConvertBack(Password.Text, typeof(string), null, System.Globalization.CultureInfo.InvariantCulture).ToString();

                    // Permissions are requested only when Login reports SignedIn. Any other state
                    // leaves the spinner running and the fields disabled, because only the
                    // ThrownExceptions handler restores them.
                    if (await userSession.Login(Username.Text, passValue) == UserSession.ESessionState.SignedIn)
                    {
                        await _permissionChecker.CheckAndRequestAllPermissions();
                    }
                }, canExecute);

                // Clicks are mapped to Unit so they can drive the parameterless command;
                // InvokeCommand respects canExecute.
                LoginButton.Events().Clicked.Select(arg => Unit.Default).InvokeCommand(loginButtonCommand).DisposeWith(dispose);
                // CanExecute may emit off the UI thread, so the button is updated on the main
                // thread.
                loginButtonCommand.CanExecute.Subscribe(canExecute => Device.BeginInvokeOnMainThread(
                    () =>
                    {
                        LoginButton.IsEnabled = canExecute;
                    })).DisposeWith(dispose);

                // Any exception from Login or the permission check is shown as invalid
                // credentials, whatever its cause.
                loginButtonCommand.ThrownExceptions.Subscribe(exception =>
                {
                    Loading.IsRunning = false;
                    Loading.IsVisible = false;
                    Username.IsEnabled = true;
                    Password.IsEnabled = true;
                    Error.IsVisible = true;
                    Error.Text = Strings.invalid_credentials;

                    // The error hides itself after five seconds; a newer failure within that
                    // window does not restart the timer.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Task.Delay(TimeSpan.FromSeconds(5));
                        Error.IsVisible = false;
                    });
                });

                BindingContext = this;
                // Clearing BindingContext on deactivation releases the self-reference set just
                // above.
                dispose.OnDispose(() => BindingContext = null);
            });
        }

        #region Observables
        /// <summary>
        /// Emits a single value, for example the app version followed by the build string in
        /// parentheses, formatted through Strings.version_x.
        /// </summary>
        public IObservable<string> VersionText =>
            Observable.Return(
                        string.Format(Strings.version_x, $"{Xamarin.Essentials.AppInfo.Version} ({Xamarin.Essentials.AppInfo.BuildString})"));

        public IObservable<bool> HasConnection =>
            Connectivity.InternetAccessible.Select(accesible => !accesible);


        /// <summary>
        /// Emits the buffer's message state, the same source that blocks login while messages are
        /// pending.
        /// </summary>
        public IObservable<bool> BufferContainsItems =>
            _messageBuffer.Value.IsContainingMessages();

        #endregion Observables

        /// <summary>
        /// Only the loading indicator is reset here; the enabled state of the input fields is left
        /// as it is.
        /// </summary>
        protected override void OnDisappearing()
        {
            Loading.IsRunning = false;
            Loading.IsVisible = false;
        }

        private void SetServerEnvironmentLabel()
        {
            var env = _settings.ServerEnvironment;
            // In Production the label stays hidden; any other environment is shown by name.
            if (env == Common.API.Environment.Production)
            {
                ServerEnvironment.IsVisible = false;
                return;
            }

            ServerEnvironment.Text = ($"Server environment: {env}");
            ServerEnvironment.IsVisible = true;
        }

        private void SetServerEnvironment()
        {
            // The environment picker and the label refresh both run on the main thread, and API
            // failures from the picker are shown through ShowApiError.
            Utility.Utility.RunOnMainThreadAsync(async () =>
            {
                try
                {
                    await _userSession.ChooseApiEnvironment();
                    SetServerEnvironmentLabel();
                }
                catch (ApiException apiException)
                {
                    Utility.Utility.ShowApiError(apiException);
                }
            });
        }

        private void ServerEnvironment_Clicked(object sender, EventArgs e)
        {
            SetServerEnvironment();
        }

        private void ForgotPassword_Clicked(object sender, EventArgs e)
        {
            Utility.Utility.OpenUri(new Uri($"{Host}/account/password-reset-request"));
        }

        private void Register_Clicked(object sender, EventArgs e)
        {
            Utility.Utility.OpenUri(new Uri($"{Host}/subscription/purchase-wizard?products=%5B%7B%22number%22:%22NLFAMILYLIC%22,%22quantity%22:4%7D%5D"));
        }

        private void MoreInfo_Clicked(object sender, EventArgs e)
        {
            Utility.Utility.OpenUri(new Uri("https://www.vendor.example"));
        }

        /// <summary>
        /// Reads the environment from the DI container at each call rather than from _settings, so
        /// it reflects a switch made through ChooseApiEnvironment if that updates the shared
        /// Settings.
        /// </summary>
        private string Host
        {
            get
            {
                var env = DI.Get<Settings>().ServerEnvironment;
                switch (env)
                {
                    case Common.API.Environment.Production:
                        return "https://my.vendor.example";
                    case Common.API.Environment.Test:
                        return "https://mytest.vendor.example";
                    case Common.API.Environment.Development:
                        return "https://mydev.vendor.example";
                    case Common.API.Environment.Local:
                        return "http://192.168.1.1:22000";
                }

                // Reached for any environment value not listed above, which makes the link
                // handlers throw.
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Counts taps only when the username contains the required domain text; other users get no
        /// response.
        /// </summary>
        private void Version_Tapped(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Username.Text))
            {
                return;
            }

            if (!Username.Text.Contains("@vendor.example"))
            {
                return;
            }

            // The first tap starts a run. For example, a tap at t=0 sets _taps to 1 and the toast
            // shows 4 taps to go.
            if (_taps <= 0)
            {
                _tapTime = DateTime.UtcNow;
                _taps++;
                _showTapDialog = true;
            }
            else
            {
                // A tap counts only if it falls within 2 seconds of the first tap. A late tap sets
                // _taps to 0 without being counted, so the next tap starts a new run.
                if ((DateTime.UtcNow - _tapTime).TotalSeconds < TAP_INTERVAL_SECONDS)
                {
                    _taps++;
                    // The fifth tap in the window opens the environment picker after a one-second
                    // delay on a background task. Further taps push _taps past TAP_COUNT and do
                    // not open it again.
                    if (_taps == TAP_COUNT)
                    {
                        _ = Task.Run(async () =>
                         {
                             _showTapDialog = false;
                             await Task.Delay(TimeSpan.FromSeconds(1));
                             SetServerEnvironment();
                         });
                    }
                }
                else
                {
                    _taps = 0;
                }
            }

            // The count in the toast is clamped at 0 once _taps reaches TAP_COUNT.
            if (_showTapDialog)
            {
                Acr.UserDialogs.UserDialogs.Instance.ToastSafe($"Almost there. {(_taps < TAP_COUNT ? TAP_COUNT - _taps : 0)} taps to go", TimeSpan.FromMilliseconds(100));
            }
        }
    }
}
