/*
 * Base for the request family of messages: it stores a one-byte Id and defines the command codes,
 * alert patterns and LED intensities that requests use, while each subclass reports its own
 * message type.
 */
using System;

namespace SmartApp.Logic.SmartBadge.Messages
{
    public abstract class RequestMessageBase : IMessageType
    {
        /// <summary>
        /// The codes are hex byte values and are not listed in numeric order, so look them up by
        /// value rather than by position; for example FontDownloadStart 0x81 comes after Firmware
        /// 0x83.
        /// </summary>
        public enum MessageCommand
        {
            NormalMessage = 0x00,                   // Normal message for the user ?
            UrgentMessage = 0x01,                   // Urgent message for the user?
            ResetAlarmRequest = 0x05,               // Reset alarm of the device

            LinkguardUpdate = 0x12,                   
            ServerlinkLost = 0x16,
            LinkguardStop = 0x17,
            LinkguardStart = 0x18,
            ServerlinkRestored = 0x19,
            StatusUpdate = 0x22,

            ManualEmergencyAlarm = 0x26,

            ManualAssistanceAlarm = 0x27,

            ResetActiveAlarm = 0x28,

            ManDownAlarm = 0x29,

            LifeSenseAlarm = 0x30,

            PhoneCallIncomming = 0x50,

            PhoneCallPickedUp = 0x51,

            PhoneCallEndend = 0x52,

            FindMyBadge = 0x66,

            Accept = 0x70,

            Reject = 0x71,

            TimeOut = 0x72,



            FirmwareHeader = 0x84,

            Firmware = 0x83,

            FontDownloadStart = 0x81,

            FontDownload = 0x82,

            ImageDownload = 0x86,

            ImageDownloadData = 0x87,

            PreManDownAlarm = 0x91,

            PreMandownAlarmCanceled = 0x92,


            PrivateSessionStart = 0xA0,

            PrivateSessionStop = 0xA1,

            // Device Controll
            SetUserName = 0xA2,

            ConfigurationManual = 0xA3,

            ConfigurationAutomatic = 0xA4,

            ConfigurationDoubleTap = 0xA5
        }

        /// <summary>
        /// Sixteen patterns numbered 0 to 15, each named by P plus its hex digit, so PA is 10 and
        /// PF is 15.
        /// </summary>
        public enum AlertPattern
        {
            P0 = 0,
            P1 = 1,
            P2 = 2,
            P3 = 3,
            P4 = 4,
            P5 = 5,
            P6 = 6,
            P7 = 7,
            P8 = 8,
            P9 = 9,
            PA = 10,
            PB = 11,
            PC = 12,
            PD = 13,
            PE = 14,
            PF = 15
        }

        /// <summary>
        /// These members have no explicit values, so high is 0 and normal is 1, and reordering them
        /// changes their numbers.
        /// </summary>
        public enum Intensity
        {
            high,
            normal
        }



        /// <summary>
        /// The Id comes from the subclass: RequestMessage draws it from its counter, and
        /// ConfirmationMessage receives it from the caller.
        /// </summary>
        protected RequestMessageBase(byte Id)
        {
            this.Id = Id;
        }

        public byte Id { get; }
        public abstract MESSAGE_TYPE Type { get; }
    }
}
