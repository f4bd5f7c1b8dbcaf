/*
 * Shows a screen header whose icons, text, colours and button state are driven by a stream of
 * IHeaderInfo objects, each of which exposes its own observable values. The nested view model
 * flattens these values with Select and Switch, so only the most recent header info feeds the
 * bindings. It also maps the icon enums to image names and overrides the header colour from the
 * alarm and absence state. The click handlers forward taps to the first header info the stream
 * yields. Dispose clears the binding context.
 */
using SmartApp.Common;
using SmartApp.Logic;
using static SmartApp.Model.Alarm;
using SmartApp.State;
using SmartApp.Utility;
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmartApp.Views
{
    public partial class HeaderView : ContentView, IDisposable
    {
        /// <summary>
        /// The view model maps each value of this enum to an image name, and maps None to null,
        /// meaning no image.
        /// </summary>
        public enum LeftIcon
        {
            None,
            HamburgerMenu,
            Back
        }

        public enum RightIcon
        {
            None,
            NextScreen,
            Logout,
            ResolveAsResponder,
            DisabledResolveAsResponder
        }

        public enum CenterIcon
        {
            None,
            Expand,
            Decrease
        }

        public UserAlarm UserAlarm { get; set; }
        public UpdateSender UpdateSender { get; set; }
        public Absent Absent { get; set; }

        /// <summary>
        /// Holds the cleanup work that Dispose runs, which at present is clearing the
        /// BindingContext.
        /// </summary>
        readonly CompositeDisposable disposables = new CompositeDisposable();
        readonly IObservable<IHeaderInfo> HeaderInfo;

        public HeaderView(IObservable<IHeaderInfo> HeaderInfo)
        {
            // Must run before the view model is built. The view model copies UserAlarm,
            // UpdateSender and Absent as they are at this point, and later assignments to these
            // properties never reach it.
            DI.Inject(this);
            
            HeaderViewModel viewModel = new HeaderViewModel(HeaderInfo, UserAlarm, UpdateSender, Absent);
            BindingContext = viewModel;
            disposables.OnDispose(() => { BindingContext = null; });
            InitializeComponent();

            // Kept so the click handlers can find the header info to forward taps to.
            this.HeaderInfo = HeaderInfo;
        }

        /// <summary>
        /// FirstAsync().Wait() blocks the UI thread until the stream yields a value after
        /// subscribing. A source that replays its current value answers at once. If the stream
        /// completes without a value, Wait throws InvalidOperationException.
        /// </summary>
        private void LeftIcon_Clicked(object sender, EventArgs e)
        {
            this.HeaderInfo.FirstAsync().Wait().LeftIconClicked();
        }

        private void RightIcon_Clicked(object sender, EventArgs e)
        {
            this.HeaderInfo.FirstAsync().Wait().RightIconClicked();
        }

        private void Header_Tapped(object sender, EventArgs e)
        {
            this.HeaderInfo.FirstAsync().Wait().CenterTextClicked();
        }

        public void Dispose()
        {
            disposables.Dispose();
        }

        /// <summary>
        /// Each property builds a new Rx chain every time it is read, so each binding that reads
        /// one subscribes to its own copy.
        /// </summary>
        public class HeaderViewModel
        {
            readonly IObservable<IHeaderInfo> _headerInfo;
            readonly UserAlarm _userAlarm;
            readonly UpdateSender _updateSender;
            readonly Absent _absent;

            public HeaderViewModel(IObservable<IHeaderInfo> headerInfo, UserAlarm userAlarm, UpdateSender updateSender, Absent absent)
            {
                _headerInfo = headerInfo;
                _userAlarm = userAlarm;
                _updateSender = updateSender;
                _absent = absent;
            }

            /// <summary>
            /// Switch drops the previous header info's RightIcon stream whenever a new header info
            /// arrives. For example, after header A and then header B, later icons from A are
            /// ignored. DistinctUntilChanged stops a repeated icon from reaching the binding again.
            /// </summary>
            public IObservable<string> RightButtonIcon =>
                _headerInfo.Select(s => s.RightIcon)
                           .Switch()
                           .DistinctUntilChanged()
                           .Select(icon =>
                           {
                               switch (icon)
                               {
                                   case RightIcon.NextScreen: return "next_screen";
                                   case RightIcon.Logout: return "logout";
                                   case RightIcon.ResolveAsResponder: return "button_end_alert";
                                   case RightIcon.DisabledResolveAsResponder: return "button_end_alert_disabled";
                                   case RightIcon.None:
                                   default: return null;
                               }
                           });

            public IObservable<string> LeftButtonIcon =>
                _headerInfo.Select(s => s.LeftIcon)
                           .Switch()
                           .DistinctUntilChanged()
                           .Select(icon =>
                           {
                               switch (icon)
                               {
                                   case LeftIcon.HamburgerMenu: return "hamburger";
                                   case LeftIcon.Back: return "back";
                                   case LeftIcon.None:
                                   default: return null;
                               }
                           });

            public IObservable<string> CenterTextIcon =>
                _headerInfo.Select(s => s.CenterIcon)
                           .Switch()
                           .DistinctUntilChanged()
                           .Select(icon =>
                           {
                               switch (icon)
                               {
                                   case CenterIcon.Expand: return "expand_map";
                                   case CenterIcon.Decrease: return "decrease_map";
                                   case CenterIcon.None:
                                   default: return null;
                               }
                           });

            /// <summary>
            /// This follows the same pattern as the icon streams: it uses the latest header info's
            /// value and suppresses repeats.
            /// </summary>
            public IObservable<bool> CenterTextIconVisible =>
                _headerInfo.Select(s => s.CenterTextIconVisible)
                           .Switch()
                           .DistinctUntilChanged();

            public IObservable<string> CenterText =>
                _headerInfo.Select(s => s.CenterText)
                           .Switch()
                           .DistinctUntilChanged();

            public IObservable<Color> CenterTextBackground =>
                _headerInfo.Select(s => s.CenterTextBackground)
                           .Switch()
                           .DistinctUntilChanged();

            public IObservable<Color> CenterTextForeground =>
                _headerInfo.Select(s => s.CenterTextForeground)
                           .Switch()
                           .DistinctUntilChanged();

            /// <summary>
            /// Enablement comes from the header info alone. The icon for
            /// RightIcon.DisabledResolveAsResponder is chosen separately, so the two are not tied
            /// together here.
            /// </summary>
            public IObservable<bool> RightButtonEnabled =>
                _headerInfo.Select(s => s.RightButtonEnabled)
                           .Switch()
                           .DistinctUntilChanged();

            public IObservable<int> RightButtonWidth =>
                _headerInfo.Select(s => s.RightButtonWidth)
                           .Switch()
                           .DistinctUntilChanged();

            /// <summary>
            /// CombineLatest emits nothing until the alarm type, the absence flag and the header's
            /// own colour have each produced a value. After that, any one of them changing
            /// recomputes the colour.
            /// </summary>
            public IObservable<Color> BackgroundColor =>
                _userAlarm.CurrentAlarmType()
                          .CombineLatest(_absent.IsAbsent,
                                         _headerInfo.Select(s => s.BackgroundColor)
                                                    .Switch(),
                                         (alarmType, absent, defaultHeaderColor) =>
                                         {
                                             // Checks run in priority order: Emergency or ManDown,
                                             // then Assistance, then absence, then the header's
                                             // default. For example, Assistance while absent gives
                                             // the second fixed colour, not the absence grey.
                                             if (alarmType == AlarmType.Emergency ||
                                                 alarmType == AlarmType.ManDown)
                                             {
                                                 return Color.FromRgb(164, 32, 25);
                                             }
                                             if (alarmType == AlarmType.Assistance)
                                             {
                                                 return Color.FromRgb(0, 255, 255);
                                             }
                                             if (absent)
                                             {
                                                 return Color.FromRgb(211, 211, 211);
                                             }
                                             // The header's own colour is used only when there is
                                             // no alarm of these types and the user is not absent.
                                             return defaultHeaderColor;
                                         })
                          .DistinctUntilChanged();

            /// <summary>
            /// This is passed through unchanged, without the DistinctUntilChanged the other
            /// properties apply, so repeated values reach the binding.
            /// </summary>
            public IObservable<bool> LostVisible =>
                _updateSender.UpdatesLostStatus;
        }
    }
}
