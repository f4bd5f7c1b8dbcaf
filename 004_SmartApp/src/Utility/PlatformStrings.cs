/*
 * Exposes the Android notification title, text and alarm channel strings as static properties that
 * read the shared resources on each access.
 */
using SmartApp.Resources;

namespace SmartApp.Utility {
    public abstract class PlatformStrings {
        public static string android_notification_title => Strings.android_notification_title;
        public static string android_notification_text => Strings.android_notification_text;
        public static string android_notification_channel_alarm_alert_name => Strings.android_notification_channel_alarm_alert_name;
        public static string android_notification_channel_alarm_alert_description => Strings.android_notification_channel_alarm_alert_description;
    }
}
