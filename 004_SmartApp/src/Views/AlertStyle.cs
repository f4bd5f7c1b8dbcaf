/*
 * Drawing values for an alert: subclasses must give outline width, mail icon and left colors, and
 * may override the text and background colors.
 */
using Xamarin.Forms;

namespace SmartApp.Views
{
    public abstract class AlertStyle
    {
        public abstract double OutlineWidth { get; }

        public virtual Color TextColor { get; } = Color.Black;

        public virtual Color BackgroundColor { get; } = Color.Transparent;

        public abstract Color MailIconColor { get; }

        public abstract Color LeftColor { get; }
    }
}
