/*
 * Tracks the user's own alarm as it is sent to the server. It extends Alarm with a server id,
 * per-step sent flags, alert ids, location, beacon info and a voice session, all marked
 * DataMember. Creation counts as sent once the server id is known, and UpdateFromJson takes the id
 * and type from the server's copy.
 */
using System;
using System.Runtime.Serialization;
using ReactiveUI;
using SmartApp.State;

namespace SmartApp.Model
{
    public class OutgoingAlarm : Alarm
    {
        Int64? _id;
        string _voipSession;

        [DataMember]
        public Int64? Id
        {
            get { return _id; }
            set { this.RaiseAndSetIfChanged(ref _id, value); }
        }

        /// <summary>
        /// There is no separate flag: a null Id means the create request is not yet acknowledged.
        /// After UpdateFromJson, Id is always set, so this reads true.
        /// </summary>
        public bool CreateSentToServer
        {
            get { return this.Id.HasValue; }
        }

        [DataMember]
        public bool ResolveSentToServer { get; set; }

        [DataMember]
        public bool ToEmergencySentToServer { get; set; }

        [DataMember]
        public bool SendBySMS { get; set; }

        [DataMember]
        public bool ResolveSendBySMS { get; set; }

        [DataMember]
        public Int32? CreateAlertId { get; set; }

        [DataMember]
        public Int32? ToEmergencyAlertId { get; set; }

        [DataMember]
        public Int32? ResolveAlertId { get; set; }

        [DataMember]
        public Location? Location { get; set; }

        [DataMember]
        public BeaconInfo? BeaconInfo { get; set; }

        [DataMember]
        public String VoipSession
        {
            get { return _voipSession; }
            set { this.RaiseAndSetIfChanged(ref _voipSession, value); }
        }

        public void UpdateFromJson(JSON.OutgoingAlarm userAlarm)
        {
            // Only Id and Type are taken from the server. The sent flags, alert ids, location and
            // voice session keep their local values.
            this.Id = userAlarm.Id;
            this.Type = userAlarm.Type;
        }
    }
}
