/*
 * Pairs a success flag, a request-family command code and a badge status under an Id given by the
 * caller, unlike RequestMessage, which numbers itself from a shared counter.
 */
using System;

namespace SmartApp.Logic.SmartBadge.Messages
{
    public class ConfirmationMessage : RequestMessageBase
    {
        public ConfirmationMessage(byte Id, bool Succes, MessageCommand Command, BadgeStatus BadgeStatus) : base(Id)
        {
            this.Succes = Succes;
            this.BadgeStatus = BadgeStatus;
            this.Command = Command;
        }

        public bool Succes { get; }

        public MessageCommand Command { get; }

        public BadgeStatus BadgeStatus { get; }

        public override MESSAGE_TYPE Type => MESSAGE_TYPE.ConfirmationMessage;
    }
}
