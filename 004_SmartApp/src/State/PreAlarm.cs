/*
 * Holds a pre-alarm duration as a settable double.
 */
using SmartApp.Utility;
using Xamarin.Forms;


namespace SmartApp.State
{
    public class PreAlarm
    {
        public double Time { get; set; }
    }
}
