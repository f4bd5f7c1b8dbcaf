/*
 * Base for indication-side messages: the id is fixed at construction and the message type is left
 * to subclasses.
 */
using System;

namespace SmartApp.Logic.SmartBadge.BtMessages
{
    public abstract class IndicationMessageBase : IMessageType
    {
        public abstract MESSAGE_TYPE Type { get; }
        public byte Id { get; }

        /// <summary>
        /// These values are wire codes and differ from the same names in RequestMessageBase's enum;
        /// for example, ManualEmergencyAlarm is 0x20 here and 0x26 there.
        /// </summary>
        public enum MessageCommand
        {
            None = 0x00,
            ShutDown = 0x17,
            ManualEmergencyAlarm = 0x20,
            RequestAlarmResetAccept = 0x21,
            RequestAlarmResetReject = 0x22,
            ManualAssistanceAlarm = 0x25,
            NoMoveAlarm = 0x29,
            ManualAccept = 0x30,
            ManualReject = 0x31,
            PhoneCallAccept = 0x32,
            PhoneCallReject = 0x33,
            PreManDownReject = 0x34,
            ManDownAlarm = 0x35,
            InChargeRack = 0x50,
            OutChargeRack = 0x51,
            ResetAllAlarms = 0x52,
            ValidateServerConnection = 0x60,
        }

        protected IndicationMessageBase(byte Id)
        {
            this.Id = Id;
        }
    }
}
