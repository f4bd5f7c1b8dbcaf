/*
 * Displays an incoming alarm's user info on a page that binds to itself and supplies its own
 * header.
 */
using SmartApp.Model;
using SmartApp.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmartApp.Views
{
    public partial class AlarmUserInfoPage : ContentPage, IHeaderInfoSource
    {
        /// <summary>
        /// A new header object is built on each read.
        /// </summary>
        public IHeaderInfo HeaderInfo
            => new SimplePageHeaderInfo(this, Strings.alarm_user_info_header);

        public IncomingAlarm Alarm { get; }

        public AlarmUserInfoPage(IncomingAlarm alarm)
        {
            // Set before binding, since the get-only Alarm raises no change notification.
            Alarm = alarm;

            BindingContext = this;
            InitializeComponent();
        }
    }
}
