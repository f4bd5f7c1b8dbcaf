/*
 * An indication holding an indication command code and the badge status, with its Id supplied by
 * the caller and its type reported as IndicationMessage.
 */
using System;

namespace SmartApp.Logic.SmartBadge.Messages
{
    public class IndicationMessage : IndicationMessageBase
    {
        public IndicationMessage(byte Id, MessageCommand Command, BadgeStatus BadgeStatus) : base(Id)
        {
            this.BadgeStatus = BadgeStatus;
            this.Command = Command;
        }

        public MessageCommand Command { get; }

        public BadgeStatus BadgeStatus { get; }

        public override MESSAGE_TYPE Type => MESSAGE_TYPE.IndicationMessage;
    }
}
