/*
 * Style where one constructor-given color fills both the mail icon and the left color, with a 1.5
 * outline and the inherited text and background.
 */
using Xamarin.Forms;

namespace SmartApp.Views
{
    internal class IncomingAlertStyle : AlertStyle
    {
        private Color borderColor;

        public IncomingAlertStyle(Color borderColor)
        {
            this.borderColor = borderColor;
        }

        public override double OutlineWidth => 1.5;

        public override Color MailIconColor => this.borderColor;

        public override Color LeftColor => this.borderColor;
    }
}
