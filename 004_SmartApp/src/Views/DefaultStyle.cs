/*
 * Plain style with a one-unit black outline, keeping the inherited black text and transparent
 * background.
 */
using Xamarin.Forms;

namespace SmartApp.Views
{
    internal class DefaultStyle : AlertStyle
    {
        public override double OutlineWidth => 1;

        public override Color MailIconColor => Color.Black;

        public override Color LeftColor => Color.Black;
    }
}
