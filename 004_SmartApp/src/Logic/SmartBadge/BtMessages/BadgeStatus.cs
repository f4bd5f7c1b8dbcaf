/*
 * Four badge flags, either given directly or decoded from status bytes.
 */
namespace SmartApp.Logic.SmartBadge.BtMessages
{
    public class BadgeStatus
    {
        public BadgeStatus(bool LowBattery, bool InAlarm, bool InStorageRack, bool InChargeRack)
        {
            this.LowBattery = LowBattery;
            this.InAlarm = InAlarm;
            this.InStorageRack = InStorageRack;
            this.InChargeRack = InChargeRack;
        }

        /// <summary>
        /// Flags come from Status1: bit 0 low battery, bit 1 alarm, bit 3 storage rack and bit 7
        /// charge rack; for example, 0x81 sets LowBattery and InChargeRack.
        /// </summary>
        public BadgeStatus(byte Status1, byte Status2, byte Status3)
        {
            LowBattery = LowBattery || (Status1 & 0b00000001) != 0;
            InAlarm = InAlarm || (Status1 & 0b00000010) != 0;
            InStorageRack = InStorageRack || (Status1 & 0b00001000) != 0;
            InChargeRack = InChargeRack || (Status1 & 0b10000000) != 0;
        }

        public bool LowBattery { get; }
        public bool InAlarm { get; }
        public bool InStorageRack { get; }
        public bool InChargeRack { get; }
    }
}
