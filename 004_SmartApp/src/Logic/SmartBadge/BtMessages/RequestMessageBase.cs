/*
 * Base for request-side messages with a fixed id, plus the command, alert-pattern and
 * LED-intensity enums they use.
 */
using System;

namespace SmartApp.Logic.SmartBadge.BtMessages
{
    public abstract class RequestMessageBase : IMessageType
    {
        public abstract MESSAGE_TYPE Type { get; }
        public byte Id { get; }

        /// <summary>
        /// Members without a value count up from the one before, so UrgentMessage is 0x01,
        /// LinkguardStop 0x17, ManualAssistanceAlarm 0x27 and ConfigurationDoubleTap 0xA5;
        /// inserting a member shifts every implicit value after it.
        /// </summary>
        public enum MessageCommand
        {
            NormalMessage = 0x00,
            UrgentMessage,
            ResetAlarmRequest = 0x05,
            LinkguardUpdate = 0x12,
            ServerlinkLost = 0x16,
            LinkguardStop,
            LinkguardStart,
            ServerlinkRestored = 0x19,
            StatusUpdate = 0x22,
            ManualEmergencyAlarm = 0x26,
            ManualAssistanceAlarm,
            ResetActiveAlarm,
            ManDownAlarm,
            LifeSenseAlarm = 0x30,
            PhoneCallIncomming = 0x50,
            PhoneCallPickedUp,
            PhoneCallEndend,
            FindMyBadge = 0x66,
            Accept = 0x70,
            Reject,
            TimeOut,
            /// <summary>
            /// These values are out of ascending order, so FontDownload takes 0x82 from
            /// FontDownloadStart, not from Firmware above it.
            /// </summary>
            FirmwareHeader = 0x84,
            Firmware = 0x83,
            FontDownloadStart = 0x81,
            FontDownload,
            ImageDownload = 0x86,
            ImageDownloadData,
            PreManDownAlarm = 0x91,
            PreMandownAlarmCanceled,
            PrivateSessionStart = 0xA0,
            PrivateSessionStop,
            SetUserName,
            ConfigurationManual,
            ConfigurationAutomatic,
            ConfigurationDoubleTap
        }

        /// <summary>
        /// Implicit values run from 0 to 15 in declaration order, P0 through PF.
        /// </summary>
        public enum AlertPattern
        {
            P0,
            P1,
            P2,
            P3,
            P4,
            P5,
            P6,
            P7,
            P8,
            P9,
            PA,
            PB,
            PC,
            PD,
            PE,
            PF
        }

        /// <summary>
        /// high is 0 and normal is 1.
        /// </summary>
        public enum Intensity
        {
            high = (0x00),
            normal = (0x01)
        }

        protected RequestMessageBase(byte Id)
        {
            this.Id = Id;
        }
    }
}
