/*
 * Binding converter that shows a stored DateTimeOffset in the device's local offset and parses
 * edited text back into a DateTimeOffset.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SmartApp.Views.Helpers
{
    public class DateTimeUtcToLocalConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return null;
            // Any non-null value that is not a boxed DateTimeOffset throws on this cast.
            return ((DateTimeOffset)value).ToLocalTime();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            DateTimeOffset.Parse((string) value);
    }
}
