/*
 * Binding converter that turns text into whether it has visible content, and turns a bool back
 * into the strings "True" or "False".
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SmartApp.Views.Helpers
{
    public class StringToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // ToString lets any object be tested, and null, "" and "   " all give false.
            if (value == null || string.IsNullOrWhiteSpace(value.ToString()))
                return false;
            return true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((bool) value)
            {
                return "True";
            }
            else
            {
                return "False";

            }
        }
    }
}
