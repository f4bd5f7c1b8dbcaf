/*
 * Holds four manual alarm switches, enable and sound for the emergency alarm and for the
 * assistance alarm, and turns them into four bytes through IInfoField. Equals and GetHashCode both
 * cover all four switches.
 */
using System.Collections.Generic;

namespace SmartApp.Logic.SmartBadge.Messages
{
    public class ConfigManual : IInfoField
    {
        public ConfigManual(bool ManualEmergencyAlarmEnabled, bool ManualEmergencyAlarmSoundEnabled, bool ManualAssistanceAlarmEnabled, bool ManualAssistanceAlarmSoundEnabled)
        {
            this.ManualEmergencyAlarmEnabled = ManualEmergencyAlarmEnabled;
            this.ManualEmergencyAlarmSoundEnabled = ManualEmergencyAlarmSoundEnabled;
            this.ManualAssistanceAlarmEnabled = ManualAssistanceAlarmEnabled;
            this.ManualAssistanceAlarmSoundEnabled = ManualAssistanceAlarmSoundEnabled;
        }

        public bool ManualEmergencyAlarmEnabled { get; set; }

        public bool ManualEmergencyAlarmSoundEnabled { get; set; }

        public bool ManualAssistanceAlarmEnabled { get; set; }

        public bool ManualAssistanceAlarmSoundEnabled { get; set; }
        
        /// <summary>
        /// Compares the four switches by value, and null gives false.
        /// </summary>
        public bool Equals(ConfigManual other)
        {
            return other != null &&
                   ManualEmergencyAlarmEnabled == other.ManualEmergencyAlarmEnabled &&
                   ManualEmergencyAlarmSoundEnabled == other.ManualEmergencyAlarmSoundEnabled &&
                   ManualAssistanceAlarmEnabled == other.ManualAssistanceAlarmEnabled &&
                   ManualAssistanceAlarmSoundEnabled == other.ManualAssistanceAlarmSoundEnabled;
        }

        /// <summary>
        /// A multiply-and-XOR fold with multiplier 16777577 under wrap-around. Each bool hashes to
        /// 1 for true and 0 for false, so the result depends on which switches are on and where
        /// they sit.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                int hash = (int)2166136261;
                // Suitable nullity checks etc, of course :)
                hash = (hash * 16777577) ^ (ManualEmergencyAlarmEnabled != null ? ManualEmergencyAlarmEnabled.GetHashCode() : 0);
                hash = (hash * 16777577) ^ (ManualEmergencyAlarmSoundEnabled != null ? ManualEmergencyAlarmSoundEnabled.GetHashCode() : 0);
                hash = (hash * 16777577) ^ (ManualAssistanceAlarmEnabled != null ? ManualAssistanceAlarmEnabled.GetHashCode() : 0);
                hash = (hash * 16777577) ^ (ManualAssistanceAlarmSoundEnabled != null ? ManualAssistanceAlarmSoundEnabled.GetHashCode() : 0);
                return hash;
            }
        }

        /// <summary>
        /// Maps true to 1 and false to 0, one byte per switch.
        /// </summary>
        private byte BoolToByte(bool toByte)
        {
            return (byte)(toByte ? 1 : 0);
        }

        /// <summary>
        /// The order is emergency enabled, emergency sound, assistance enabled, assistance sound.
        /// All on gives 01 01 01 01, and emergency only with sound gives 01 01 00 00.
        /// </summary>
        public List<byte> GetBytes()
        {
            return new List<byte> { BoolToByte(ManualEmergencyAlarmEnabled), BoolToByte(ManualEmergencyAlarmSoundEnabled), BoolToByte(ManualAssistanceAlarmEnabled), BoolToByte(ManualAssistanceAlarmSoundEnabled) };
        }
    }
}
