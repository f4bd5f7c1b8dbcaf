/*
 * Filled style with zero outline width: white text and mail icon over a constructor-given
 * background, with a separately given left color.
 */
using Xamarin.Forms;

namespace SmartApp.Views
{
    internal class OutgoingAlertStyle : AlertStyle
    {
        private Color backgroundColor;
        private Color leftColor;

        public OutgoingAlertStyle(Color backgroundColor,
                                  Color leftColor)
        {
            this.backgroundColor = backgroundColor;
            this.leftColor = leftColor;
        }

        public override double OutlineWidth => 0;

        public override Color MailIconColor => Color.White;

        public override Color BackgroundColor => this.backgroundColor;

        public override Color LeftColor => this.leftColor;

        /// <summary>
        /// Replaces the default black text with white, matching the white mail icon.
        /// </summary>
        public override Color TextColor => Color.White;
    }
}
