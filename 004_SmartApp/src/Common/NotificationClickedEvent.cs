/*
 * Carries an alert id, its JSON object and a flag named manualTapped.
 */
using Newtonsoft.Json.Linq;

namespace SmartApp.Common
{
    public class NotificationClickedEvent
    {
        public long AlertId { get; set; }

        public bool manualTapped { get; set; }

        public JObject Alert { get; set; }
    }
}
