/*
 * Holds the automatic alarm settings (no-move and non-vertical detection plus a pre-alarm timer)
 * and serializes them to a fixed 10-byte payload. Equals and GetHashCode both cover all eight
 * properties, so two configurations with the same values compare equal and hash alike.
 */
using System.Collections.Generic;
using System.Linq;

namespace SmartApp.Logic.SmartBadge.BtMessages
{
    public class ConfigAutomatic : IInfoField
    {
        public bool NoMoveAlarmEnabled { get; set; }
        public bool NoMoveAlarmSoundEnabled { get; set; }
        public ushort NoMoveDetectionTime { get; set; }
        public byte NoMoveDetectionThreshold { get; set; }
        public bool NonVerticalAlarmEnabled { get; set; }
        public bool NonVerticalAlarmSoundEnabled { get; set; }
        public byte NonVerticalDetectionAngle { get; set; }
        public ushort PreAlarmTimer { get; set; }

        public ConfigAutomatic(bool NoMoveAlarmEnabled, bool NoMoveAlarmSoundEnabled, ushort NoMoveDetectionTime, byte NoMoveDetectionThreshold,
                               bool NonVerticalAlarmEnabled, bool NonVerticalAlarmSoundEnabled, byte NonVerticalDetectionAngle, ushort PreAlarmTimer)
        {
            this.NoMoveAlarmEnabled = NoMoveAlarmEnabled;
            this.NoMoveAlarmSoundEnabled = NoMoveAlarmSoundEnabled;
            this.NoMoveDetectionTime = NoMoveDetectionTime;
            this.NoMoveDetectionThreshold = NoMoveDetectionThreshold;
            this.NonVerticalAlarmEnabled = NonVerticalAlarmEnabled;
            this.NonVerticalAlarmSoundEnabled = NonVerticalAlarmSoundEnabled;
            this.NonVerticalDetectionAngle = NonVerticalDetectionAngle;
            this.PreAlarmTimer = PreAlarmTimer;
        }

        /// <summary>
        /// A null argument gives false; otherwise every one of the eight properties must match.
        /// </summary>
        public bool Equals(ConfigAutomatic other)
        {
            return other != null
                && other.NoMoveAlarmEnabled == this.NoMoveAlarmEnabled
                && other.NoMoveAlarmSoundEnabled == this.NoMoveAlarmSoundEnabled
                && other.NoMoveDetectionTime == this.NoMoveDetectionTime
                && other.NoMoveDetectionThreshold == this.NoMoveDetectionThreshold
                && other.NonVerticalAlarmEnabled == this.NonVerticalAlarmEnabled
                && other.NonVerticalAlarmSoundEnabled == this.NonVerticalAlarmSoundEnabled
                && other.NonVerticalDetectionAngle == this.NonVerticalDetectionAngle
                && other.PreAlarmTimer == this.PreAlarmTimer;
        }

        public override int GetHashCode()
        {
            unchecked //Overflow is fine, just wrap
            {
                // Starts from a fixed seed; each step multiplies the running hash by 16777601 and
                // XORs in one property's hash in declaration order, with overflow wrapping inside
                // unchecked.
                int hash = (int)2166136261;
                hash = hash * 16777601 ^ (NoMoveAlarmEnabled != null ? NoMoveAlarmEnabled.GetHashCode() : 0);
                hash = hash * 16777601 ^ (NoMoveAlarmSoundEnabled != null ? NoMoveAlarmSoundEnabled.GetHashCode() : 0);
                hash = hash * 16777601 ^ (NoMoveDetectionTime != null ? NoMoveDetectionTime.GetHashCode() : 0);
                hash = hash * 16777601 ^ (NoMoveDetectionThreshold != null ? NoMoveDetectionThreshold.GetHashCode() : 0);
                hash = hash * 16777601 ^ (NonVerticalAlarmEnabled != null ? NonVerticalAlarmEnabled.GetHashCode() : 0);
                hash = hash * 16777601 ^ (NonVerticalAlarmSoundEnabled != null ? NonVerticalAlarmSoundEnabled.GetHashCode() : 0);
                hash = hash * 16777601 ^ (NonVerticalDetectionAngle != null ? NonVerticalDetectionAngle.GetHashCode() : 0);
                hash = hash * 16777601 ^ (PreAlarmTimer != null ? PreAlarmTimer.GetHashCode() : 0);
                return hash;
            }
        }

        /// <summary>
        /// Encodes true as 1 and false as 0, one byte per flag.
        /// </summary>
        private byte BoolToByte(bool toByte)
        {
            return toByte ? (byte)1 : (byte)0;
        }

        /// <summary>
        /// Layout: byte 0 no-move enabled, 1 its sound, 2–3 NoMoveDetectionTime, 4 threshold, 5
        /// non-vertical enabled, 6 its sound, 7 angle, 8–9 PreAlarmTimer; 10 bytes in all.
        /// </summary>
        public List<byte> GetBytes()
        {
            // A new list is built on each call, so callers can change it without affecting this
            // object.
            var configBytes = new List<byte>
            {
                BoolToByte(NoMoveAlarmEnabled),
                BoolToByte(NoMoveAlarmSoundEnabled),
            };
            // A ushort converts to exactly two bytes.
            var timeBytes = System.BitConverter.GetBytes(NoMoveDetectionTime).ToList();
            // BitConverter follows host byte order, so reversing on little-endian hosts gives
            // big-endian on any host; for example, 300 (0x012C) is written as 0x01, 0x2C.
            if (System.BitConverter.IsLittleEndian)
            {
                timeBytes.Reverse();
            }
            configBytes.AddRange(timeBytes);
            configBytes.Add(NoMoveDetectionThreshold);
            configBytes.Add(BoolToByte(NonVerticalAlarmEnabled));
            configBytes.Add(BoolToByte(NonVerticalAlarmSoundEnabled));
            configBytes.Add(NonVerticalDetectionAngle);
            // Uses the same big-endian conversion as the time field, so both 16-bit values share
            // one byte order.
            var preAlarmBytes = System.BitConverter.GetBytes(PreAlarmTimer).ToList();
            if (System.BitConverter.IsLittleEndian)
            {
                preAlarmBytes.Reverse();
            }
            configBytes.AddRange(preAlarmBytes);
            return configBytes;
        }
    }
}
