/*
 * Holds the double-tap alarm settings and the alarm type it raises, with value equality over all
 * five properties and a 6-byte serialization whose duration field is big-endian.
 */
using System.Collections.Generic;
using System.Linq;

namespace SmartApp.Logic.SmartBadge.BtMessages
{
    public class ConfigDoubleTap : IInfoField
    {
        public bool DoubleTapAlarmEnabled { get; set; }
        public bool DoubleTapAlarmSoundEnabled { get; set; }
        public ushort DoubleTapTapDuration { get; set; }
        public byte DoubleTapThreshold { get; set; }
        public AlarmTypeOfAlarm AlarmType { get; set; }

        /// <summary>
        /// These numbers are sent as-is in the last payload byte, so changing them changes what is
        /// transmitted.
        /// </summary>
        public enum AlarmTypeOfAlarm
        {
            ManualEmergencyAlarm = 1,
            ManualAssistanceAlarm = 2
        }

        public ConfigDoubleTap(bool DoubleTapAlarmEnabled, bool DoubleTapAlarmSoundEnabled, ushort DoubleTapTapDuration, byte DoubleTapThreshold,  AlarmTypeOfAlarm AlarmType)
        {
            this.DoubleTapAlarmEnabled = DoubleTapAlarmEnabled;
            this.DoubleTapAlarmSoundEnabled = DoubleTapAlarmSoundEnabled;
            this.DoubleTapTapDuration = DoubleTapTapDuration;
            this.DoubleTapThreshold = DoubleTapThreshold;
            this.AlarmType = AlarmType;
        }

        /// <summary>
        /// Null gives false; otherwise true only when all five properties match.
        /// </summary>
        public bool Equals(ConfigDoubleTap other)
        {
            return other != null 
                && DoubleTapAlarmEnabled == other.DoubleTapAlarmEnabled 
                && DoubleTapAlarmSoundEnabled == other.DoubleTapAlarmSoundEnabled
                && DoubleTapTapDuration == other.DoubleTapTapDuration
                && DoubleTapThreshold == other.DoubleTapThreshold
                && AlarmType == other.AlarmType;
        }

        public override int GetHashCode()
        {
            unchecked //Overflow is fine, just wrap
            {
                // Follows the same scheme as the other config types but with multiplier 16777597:
                // start from the seed, then multiply and XOR in each property's hash in
                // declaration order.
                int hash = (int)2166136261;
                hash = hash * 16777597 ^ (DoubleTapAlarmEnabled != null ? DoubleTapAlarmEnabled.GetHashCode() : 0);
                hash = hash * 16777597 ^ (DoubleTapAlarmSoundEnabled != null ? DoubleTapAlarmSoundEnabled.GetHashCode() : 0);
                hash = hash * 16777597 ^ (DoubleTapTapDuration != null ? DoubleTapTapDuration.GetHashCode() : 0);
                hash = hash * 16777597 ^ (DoubleTapThreshold != null ? DoubleTapThreshold.GetHashCode() : 0);
                hash = hash * 16777597 ^ (AlarmType != null ? AlarmType.GetHashCode() : 0);
                return hash;
            }
        }

        /// <summary>
        /// Maps true to 1 and false to 0.
        /// </summary>
        private byte BoolToByte(bool toByte)
        {
            return toByte ? (byte)1 : (byte)0;
        }

        /// <summary>
        /// Layout: byte 0 enabled, 1 sound, 2–3 DoubleTapTapDuration, 4 threshold, 5 alarm type;
        /// for example, ManualAssistanceAlarm ends the payload with 0x02.
        /// </summary>
        public List<byte> GetBytes()
        {
            // A fresh list is built on every call.
            var configBytes = new List<byte>
            {
                BoolToByte(DoubleTapAlarmEnabled),
                BoolToByte(DoubleTapAlarmSoundEnabled)
            };
            var timeBytes = System.BitConverter.GetBytes(DoubleTapTapDuration).ToList();
            // Reversal on little-endian hosts makes the duration big-endian everywhere; for
            // example, 500 (0x01F4) is sent as 0x01, 0xF4.
            if (System.BitConverter.IsLittleEndian)
            {
                timeBytes.Reverse();
            }
            configBytes.AddRange(timeBytes);
            configBytes.Add(DoubleTapThreshold);
            configBytes.Add((byte)AlarmType);
            return configBytes;
        }
    }
}
