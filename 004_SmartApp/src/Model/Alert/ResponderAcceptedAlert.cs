/*
 * Alert that a responder accepted an alarm, carrying that alarm's id. Its message formats Subject
 * into a localized string, and it sits in the Emergency category with no inbox icon.
 */
using Newtonsoft.Json;
using SmartApp.Resources;

namespace SmartApp.Model.Alert
{
    public class ResponderAcceptedAlert : Alert
    {
        public const string JsonType = "ResponderAccepted";

        [JsonProperty]
        public long AlarmId { get; set; }
        
        public override AlertCategory Category => AlertCategory.Emergency;
        
        public override string Message => string.Format(Strings.alarm_x_accepted_notification, Subject);

        public override string SubMessage => null;
        
        public override bool ShowInboxIcon => false;
        
        public override string Type => JsonType;
    }
}
