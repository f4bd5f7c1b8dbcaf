/*
 * Indication message with a caller-given id, a command from IndicationMessageBase's own command
 * set and the badge status reported with it.
 */
using System;

namespace SmartApp.Logic.SmartBadge.BtMessages
{
    public class IndicationMessage : IndicationMessageBase
    {
        public MessageCommand Command { get; }
        public BadgeStatus BadgeStatus { get; }

        public override MESSAGE_TYPE Type => MESSAGE_TYPE.IndicationMessage;

        public IndicationMessage(byte Id, MessageCommand Command, BadgeStatus BadgeStatus) : base(Id)
        {
            this.BadgeStatus = BadgeStatus;
            this.Command = Command;
        }
    }
}
