/*
 * Movement categories from None to Stationary, each with a Description attribute holding the same
 * word, which code can read through reflection.
 */
using System.ComponentModel;

namespace SmartApp.Model
{
    public enum ActivityType
    {
        [Description("None")]
        None,
        [Description("Walking")]
        Walking,
        [Description("Cycling")]
        Cycling,
        [Description("Running")]
        Running,
        [Description("Driving")]
        Driving,
        [Description("Moving")]
        Moving,
        [Description("Stationary")]
        Stationary,
    }
}
