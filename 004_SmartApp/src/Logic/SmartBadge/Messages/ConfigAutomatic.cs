/*
 * Holds the no-movement and non-vertical alarm settings and turns them into a fixed ten-byte field
 * through IInfoField. Equality and hashing cover all eight settings, and GetBytes writes them in
 * one fixed order with both 16-bit values high byte first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SmartApp.Logic.SmartBadge.Messages
{
    public class ConfigAutomatic : IInfoField
    {
        public ConfigAutomatic(bool NoMoveAlarmEnabled, bool NoMoveAlarmSoundEnabled, ushort NoMoveDetectionTime, byte NoMoveDetectionThreshold, bool NonVerticalAlarmEnabled, bool NonVerticalAlarmSoundEnabled, byte NonVerticalDetectionAngle, ushort PreAlarmTimer)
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

        public bool NoMoveAlarmEnabled { get; set; }

        public bool NoMoveAlarmSoundEnabled { get; set; }

        public ushort NoMoveDetectionTime { get; set; }

        public byte NoMoveDetectionThreshold { get; set; }

        public bool NonVerticalAlarmEnabled { get; set; }

        public bool NonVerticalAlarmSoundEnabled { get; set; }

        public byte NonVerticalDetectionAngle { get; set; }

        public ushort PreAlarmTimer { get; set; }



        /// <summary>
        /// Compares all eight settings by value, and a null argument gives false. This overload is
        /// chosen only when the argument is typed as ConfigAutomatic.
        /// </summary>
        public bool Equals(ConfigAutomatic other)
        {
            return other != null &&
                   other.NoMoveAlarmEnabled == NoMoveAlarmEnabled &&
                   other.NoMoveAlarmSoundEnabled == NoMoveAlarmSoundEnabled &&
                   other.NoMoveDetectionTime == NoMoveDetectionTime &&
                   other.NoMoveDetectionThreshold == NoMoveDetectionThreshold &&
                   other.NonVerticalAlarmEnabled == NonVerticalAlarmEnabled &&
                   other.NonVerticalAlarmSoundEnabled == NonVerticalAlarmSoundEnabled &&
                   other.NonVerticalDetectionAngle == NonVerticalDetectionAngle &&
                   other.PreAlarmTimer == PreAlarmTimer;
        }

        /// <summary>
        /// Folds each setting into the running hash by multiplying by 16777601 and XOR-ing in that
        /// setting's own hash, so field order matters and equal settings give equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                // 2166136261 is larger than int.MaxValue, so the unchecked cast wraps it to
                // -2128831035.
                int hash = (int)2166136261;
                // Suitable nullity checks etc, of course :)
                hash = (hash * 16777601) ^ (NoMoveAlarmEnabled != null ? NoMoveAlarmEnabled.GetHashCode() : 0);
                hash = (hash * 16777601) ^ (NoMoveAlarmSoundEnabled != null ? NoMoveAlarmSoundEnabled.GetHashCode() : 0);
                hash = (hash * 16777601) ^ (NoMoveDetectionTime != null ? NoMoveDetectionTime.GetHashCode() : 0);
                hash = (hash * 16777601) ^ (NoMoveDetectionThreshold != null ? NoMoveDetectionThreshold.GetHashCode() : 0);
                hash = (hash * 16777601) ^ (NonVerticalAlarmEnabled != null ? NonVerticalAlarmEnabled.GetHashCode() : 0);
                hash = (hash * 16777601) ^ (NonVerticalAlarmSoundEnabled != null ? NonVerticalAlarmSoundEnabled.GetHashCode() : 0);
                hash = (hash * 16777601) ^ (NonVerticalDetectionAngle != null ? NonVerticalDetectionAngle.GetHashCode() : 0);
                hash = (hash * 16777601) ^ (PreAlarmTimer != null ? PreAlarmTimer.GetHashCode() : 0);
                return hash;
            }
        }

        private byte BoolToByte(bool toByte)
        {
            return (byte)(toByte ? 1 : 0);
        }

        /// <summary>
        /// Layout: [0] no-move enabled, [1] no-move sound, [2..3] detection time, [4] threshold,
        /// [5] non-vertical enabled, [6] non-vertical sound, [7] angle, [8..9] pre-alarm timer, ten
        /// bytes in all.
        /// </summary>
        public List<byte> GetBytes()
        {
            var bytes = new List<byte>
            {
                BoolToByte(NoMoveAlarmEnabled),
                BoolToByte(NoMoveAlarmSoundEnabled)
            };

            // GetBytes on a ushort gives two bytes in host order. Reversing them on little-endian
            // hosts puts the high byte first on any host, so 300 (0x012C) becomes 0x01, 0x2C.
            var tempBytes = BitConverter.GetBytes(NoMoveDetectionTime).ToList();
            if (BitConverter.IsLittleEndian) tempBytes.Reverse();
            bytes.AddRange(tempBytes);

            bytes.Add(NoMoveDetectionThreshold);
            bytes.Add(BoolToByte(NonVerticalAlarmEnabled));
            bytes.Add(BoolToByte(NonVerticalAlarmSoundEnabled));
            bytes.Add(NonVerticalDetectionAngle);

            // The timer goes through the same high-byte-first step, so 30 becomes 0x00, 0x1E.
            tempBytes = BitConverter.GetBytes(PreAlarmTimer).ToList();
            if (BitConverter.IsLittleEndian) tempBytes.Reverse();
            bytes.AddRange(tempBytes);
            return bytes;
        }
    }
}
