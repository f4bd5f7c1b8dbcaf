/*
 * Alarm alert from another user that carries the alarm's id; it shows the inbox icon only while
 * its state is Active.
 */
using static SmartApp.Model.Alarm;
using Newtonsoft.Json;
using SmartApp.Resources;

namespace SmartApp.Model.Alert
{
    public class IncomingAlarmAlert : AlarmAlert
    {
        [JsonProperty] public long AlarmId { get; set; }

        public override bool ShowInboxIcon
        {
            get
            {
                if (State != AlarmState.Active)
                {
                    return false;
                }

                return true;
            }
        }
    }
}
