/*
 * Alarm alert sent by this user, with a nullable status that raises PropertyChanged whenever it
 * changes.
 */
using System.ComponentModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ReactiveUI;
using SmartApp.Resources;

namespace SmartApp.Model.Alert
{
    public class OutgoingAlarmAlert : AlarmAlert, IOutgoingAlert, INotifyPropertyChanged
    {
        private OutgoingAlertStatus? _status;

        [JsonProperty("outgoing_status")]
        [JsonConverter(typeof(NullableStringEnumConverter))]
        public OutgoingAlertStatus? OutgoingStatus
        {
            get => _status;
            set => this.RaiseAndSetIfChanged(ref _status, value);
        }

        /// <summary>
        /// Always true; AlertConverter reads this field to choose this class over
        /// IncomingAlarmAlert.
        /// </summary>
        [JsonProperty("outgoing")] 
        public bool Outgoing => true;

        /// <summary>
        /// Before handing out the stored JSON, overwrites its outgoing_status with the serialized
        /// current status, so JSON written through AlertConverter carries the latest value. Returns
        /// null if no JSON was stored.
        /// </summary>
        public override JObject Json
        {
            get
            {
                var json = base.Json;
                if (json != null)
                {
                    json["outgoing_status"] = JsonConvert.SerializeObject(OutgoingStatus);
                }

                return json;
            }
            set => base.Json = value;
        }
        public override bool ShowInboxIcon => false;
    }
}
