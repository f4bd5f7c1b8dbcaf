/*
 * Carries four badge state flags, built either from explicit booleans or by testing single bits of
 * a status byte.
 */
using System;

namespace SmartApp.Logic.SmartBadge.Messages
{
    public class BadgeStatus
    {
        public BadgeStatus(Boolean LowBattery, Boolean InAlarm, Boolean InStorageRack, Boolean InChargeRack)
        {
            this.LowBattery = LowBattery;
            this.InAlarm = InAlarm;
            this.InStorageRack = InStorageRack;
            this.InChargeRack = InChargeRack;
        }

        /// <summary>
        /// Only bits 0, 1, 3 and 7 of Status1 are read; for example 0x89 sets LowBattery,
        /// InStorageRack and InChargeRack while InAlarm stays false.
        /// </summary>
        public BadgeStatus(byte Status1, byte Status2, byte Status3)
        {
            LowBattery |= (Status1 & 0b00000001) != 0;
            InAlarm |= (Status1 & 0b00000010) != 0;
            InStorageRack |= (Status1 & 0b00001000) != 0;
            InChargeRack |= (Status1 & 0b10000000) != 0;
        }

        public Boolean LowBattery { get; }

        public Boolean InAlarm { get; }

        public Boolean InStorageRack { get; }

        public Boolean InChargeRack { get; }
    }
}
