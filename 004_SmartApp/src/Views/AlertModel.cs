/*
 * Holds the display fields of one alert card and provides a binding converter that gives true for
 * any value whose text is not blank.
 */
using System;
using ReactiveUI;
using SmartApp.State;
using Xamarin.Forms;

namespace SmartApp.Views
{
    /// <summary>
    /// Model for alert card used on alert overview
    /// </summary>
    public class AlertModel
    {
        public AlertStyle Style { get; set; }
        public int Id { get; set; }
        public string Message { get; set; }
        public string SubMessage { get; set; }
        public string Subject { get; set; }
        public string Date { get; set; }
        public bool ShowInboxIcon { get; set; }
        public string Time { get; set; }
        public string StatusIcon { get; set; }
    }

    public class StringToBoolConverter : IValueConverter
    {
        /// <summary>
        /// Tests the value's ToString result, so non-string values work too; null, "" and "  " give
        /// false, while "x" and 0 give true.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || string.IsNullOrWhiteSpace(value.ToString()))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Unboxes the value as bool and returns the text "True" or "False". A value that is not a
        /// bool throws InvalidCastException.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((bool)value == false)
            {
                return "False";
            }
            else
            {
                return "True";
            }
        }
    }
}
