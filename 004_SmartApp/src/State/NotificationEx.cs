/*
 * Maps the two notification profile modes to their localized description strings; any other mode
 * value throws NotSupportedException.
 */
using SmartApp.Resources;

namespace SmartApp.State
{
    public static class NotificationEx
    {
        public static string GetDescription(this NotificationMode.Mode mode)
        {
            switch (mode)
            {
                case NotificationMode.Mode.Receiver:
                    return Strings.notification_profile_mode_receiver;
                case NotificationMode.Mode.Sender:
                    return Strings.notification_profile_mode_sender;
                default:
                    // Reached by any enum value other than Receiver and Sender, such as an integer
                    // cast to the enum.
                    throw new System.NotSupportedException();
            }
        }
    }
}
