/*
 * Binding converter that swaps spaces for bullets for display and turns bullets back into spaces
 * on the way to the source.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SmartApp.Views.Helpers
{
    public class PasswordTextConverter : IValueConverter
    {
        private static char spaceReplacement = '•';
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value.ToString().Replace(' ', spaceReplacement);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Every bullet in the view text becomes a space, whether it was shown by Convert or
            // typed.
            return value.ToString().Replace(spaceReplacement, ' ');
        }
    }
}
