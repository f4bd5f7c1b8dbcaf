/*
 * Base for the indication family of messages: it stores a one-byte Id and defines their command
 * codes, while each subclass reports its own message type.
 */
using System;

namespace SmartApp.Logic.SmartBadge.Messages
{
    public abstract class IndicationMessageBase : IMessageType
    {
        /// <summary>
        /// These values are decimal, unlike the hex codes in RequestMessageBase, so ShutDown is
        /// 0x17 and InChargeRack is 0x50.
        /// </summary>
        public enum MessageCommand
        {
            None = 0,
            ShutDown = 23,
            ManualEmergencyAlarm = 32,
            RequestAlarmResetAccept = 33,
            RequestAlarmResetReject = 34,
            ManualAssistanceAlarm = 37,
            NoMoveAlarm = 41,
            ManualAccept = 48,
            ManualReject = 49,
            PhoneCallAccept = 50,
            PhoneCallReject = 51,
            PreManDownReject = 52,
            ManDownAlarm = 53,
            InChargeRack = 80,
            OutChargeRack = 81,
            ResetAllAlarms = 82,
            ValidateServerConnection = 96,
        }

        protected IndicationMessageBase(byte Id)
        {
            this.Id = Id;
        }

        public byte Id { get; }

        public abstract MESSAGE_TYPE Type { get; }
    }
}
