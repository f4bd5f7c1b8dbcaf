/*
 * Holds the on/off and sound flags for the two manual alarm kinds, with value equality and a
 * 4-byte serialization of one byte per flag.
 */
using System.Collections.Generic;

namespace SmartApp.Logic.SmartBadge.BtMessages
{
    public class ConfigManual : IInfoField
    {

        /// <summary>
        /// The property order here is also the byte order of GetBytes and the order of the hash
        /// steps.
        /// </summary>
        public bool ManualEmergencyAlarmEnabled { get; set; }
        public bool ManualEmergencyAlarmSoundEnabled { get; set; }
        public bool ManualAssistanceAlarmEnabled { get; set; }
        public bool ManualAssistanceAlarmSoundEnabled { get; set; }

        public ConfigManual(bool ManualEmergencyAlarmEnabled, bool ManualEmergencyAlarmSoundEnabled, bool ManualAssistanceAlarmEnabled, bool ManualAssistanceAlarmSoundEnabled)
        {
            this.ManualEmergencyAlarmEnabled = ManualEmergencyAlarmEnabled;
            this.ManualEmergencyAlarmSoundEnabled = ManualEmergencyAlarmSoundEnabled;
            this.ManualAssistanceAlarmEnabled = ManualAssistanceAlarmEnabled;
            this.ManualAssistanceAlarmSoundEnabled = ManualAssistanceAlarmSoundEnabled;
        }
        /// <summary>
        /// Null gives false; otherwise all four flags must match.
        /// </summary>
        public bool Equals(ConfigManual other)
        {
            return other != null
                && ManualEmergencyAlarmEnabled == other.ManualEmergencyAlarmEnabled
                && ManualEmergencyAlarmSoundEnabled == other.ManualEmergencyAlarmSoundEnabled
                && ManualAssistanceAlarmEnabled == other.ManualAssistanceAlarmEnabled
                && ManualAssistanceAlarmSoundEnabled == other.ManualAssistanceAlarmSoundEnabled;
        }

        public override int GetHashCode()
        {
            unchecked //Overflow is fine, just wrap
            {
                // Start from the seed, then for each flag multiply by 16777577 and XOR in its
                // hash, wrapping on overflow; bool hashes are 1 and 0, so only the flag pattern
                // drives the result.
                int hash = (int)2166136261;
                hash = hash * 16777577 ^ (ManualEmergencyAlarmEnabled != null ? ManualEmergencyAlarmEnabled.GetHashCode() : 0);
                hash = hash * 16777577 ^ (ManualEmergencyAlarmSoundEnabled != null ? ManualEmergencyAlarmSoundEnabled.GetHashCode() : 0);
                hash = hash * 16777577 ^ (ManualAssistanceAlarmEnabled != null ? ManualAssistanceAlarmEnabled.GetHashCode() : 0);
                hash = hash * 16777577 ^ (ManualAssistanceAlarmSoundEnabled != null ? ManualAssistanceAlarmSoundEnabled.GetHashCode() : 0);
                return hash;
            }
        }

        /// <summary>
        /// Encodes true as 1 and false as 0.
        /// </summary>
        private byte BoolToByte(bool toByte)
        {
            return toByte ? (byte)1 : (byte)0;
        }

        /// <summary>
        /// Example: emergency on with sound and assistance off gives 1, 1, 0, 0. No length prefix
        /// or terminator is added, and a new list is returned each time.
        /// </summary>
        public List<byte> GetBytes()
        {
            return new List<byte> {BoolToByte(ManualEmergencyAlarmEnabled),
                                   BoolToByte(ManualEmergencyAlarmSoundEnabled),
                                   BoolToByte(ManualAssistanceAlarmEnabled),
                                   BoolToByte(ManualAssistanceAlarmSoundEnabled)
                                  };
        }
    }
}
