/*
 * Toggles a password field's visibility icon. Each tap sets the button image from the current flag
 * and then flips the flag. Listeners are notified through PropertyChanged.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace SmartApp
{
    public class ShowPasswordTriggerAction : TriggerAction<ImageButton>, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string ShowIcon { get; set; }
        public string HideIcon { get; set; }

        private bool _hidePassword = true;
        public bool HidePassword
        {
            get => _hidePassword;
            set
            {
                // The guard means that setting the same value raises no notification.
                if (_hidePassword == value) return;
                _hidePassword = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(HidePassword)));
            }
        }

        protected override void Invoke(ImageButton sender)
        {
            // For example, with HidePassword at its initial true, a tap shows ShowIcon and sets
            // HidePassword to false. The next tap shows HideIcon and sets it back to true.
            sender.Source = HidePassword ? ShowIcon : HideIcon;
            HidePassword = !HidePassword;
        }
    }
}
