/*
 * Holds the double-tap alarm settings and turns them into a six-byte field through IInfoField,
 * with value equality and a matching hash over all five settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SmartApp.Logic.SmartBadge.Messages
{
    public class ConfigDoubleTap : IInfoField
    {
        public ConfigDoubleTap(bool DoubleTapAlarmEnabled, bool DoubleTapAlarmSoundEnabled, ushort DoubleTapTapDuration, byte DoubleTapThreshold, AlarmTypeOfAlarm AlarmType)
        {
            this.DoubleTapAlarmEnabled = DoubleTapAlarmEnabled;
            this.DoubleTapAlarmSoundEnabled = DoubleTapAlarmSoundEnabled;
            this.DoubleTapTapDuration = DoubleTapTapDuration;
            this.DoubleTapThreshold = DoubleTapThreshold;
            this.AlarmType = AlarmType;
        }

        public bool DoubleTapAlarmEnabled { get; set; }

        public bool DoubleTapAlarmSoundEnabled { get; set; }

        public ushort DoubleTapTapDuration { get; set; }

        public byte DoubleTapThreshold { get; set; }

        public AlarmTypeOfAlarm AlarmType { get; set; }

        /// <summary>
        /// Compares all five settings by value, and null gives false.
        /// </summary>
        public bool Equals(ConfigDoubleTap other)
        {
            return other != null &&
                   DoubleTapAlarmEnabled == other.DoubleTapAlarmEnabled &&
                   DoubleTapAlarmSoundEnabled == other.DoubleTapAlarmSoundEnabled &&
                   DoubleTapTapDuration == other.DoubleTapTapDuration &&
                   DoubleTapThreshold == other.DoubleTapThreshold &&
                   AlarmType == other.AlarmType;
        }

        /// <summary>
        /// Uses the same wrap-around multiply-and-XOR fold as the other configuration fields, here
        /// with multiplier 16777597, so equal settings give equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                int hash = (int)2166136261;
                // Suitable nullity checks etc, of course :)
                hash = (hash * 16777597) ^ (DoubleTapAlarmEnabled != null ? DoubleTapAlarmEnabled.GetHashCode() : 0);
                hash = (hash * 16777597) ^ (DoubleTapAlarmSoundEnabled != null ? DoubleTapAlarmSoundEnabled.GetHashCode() : 0);
                hash = (hash * 16777597) ^ (DoubleTapTapDuration != null ? DoubleTapTapDuration.GetHashCode() : 0);
                hash = (hash * 16777597) ^ (DoubleTapThreshold != null ? DoubleTapThreshold.GetHashCode() : 0);
                hash = (hash * 16777597) ^ (AlarmType != null ? AlarmType.GetHashCode() : 0);
                return hash;
            }
        }

        private byte BoolToByte(bool toByte)
        {
            return (byte)(toByte ? 1 : 0);
        }

        /// <summary>
        /// Layout: [0] enabled, [1] sound, [2..3] tap duration high byte first, [4] threshold, [5]
        /// alarm type code.
        /// </summary>
        public List<byte> GetBytes()
        {
            var bytes = new List<byte>
            {
                BoolToByte(DoubleTapAlarmEnabled),
                BoolToByte(DoubleTapAlarmSoundEnabled)
            };

            // Reversed on little-endian hosts so the duration is always high byte first, e.g. 500
            // (0x01F4) gives 0x01, 0xF4.
            var tempBytes = BitConverter.GetBytes(DoubleTapTapDuration).ToList();
            if (BitConverter.IsLittleEndian) tempBytes.Reverse();
            bytes.AddRange(tempBytes);

            bytes.Add(DoubleTapThreshold);
            // The enum's underlying value becomes the byte, so ManualAssistanceAlarm is sent as
            // 0x02.
            bytes.Add((byte)AlarmType);
            return bytes;
        }

        /// <summary>
        /// GetBytes writes these numbers into the field, so changing them changes the bytes
        /// produced.
        /// </summary>
        public enum AlarmTypeOfAlarm
        {
            ManualEmergencyAlarm = 0x01,
            ManualAssistanceAlarm = 0x02
        }
    }
}
