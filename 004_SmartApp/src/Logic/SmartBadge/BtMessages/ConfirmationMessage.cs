/*
 * Confirmation message carrying a caller-given id, a success flag, a command from
 * RequestMessageBase's command set and a badge status.
 */
using System;

namespace SmartApp.Logic.SmartBadge.BtMessages
{
    public class ConfirmationMessage : RequestMessageBase
    {
        public bool Succes { get; }
        /// <summary>
        /// MessageCommand resolves to RequestMessageBase's enum through inheritance, not to the
        /// indication one.
        /// </summary>
        public MessageCommand Command { get; }
        public BadgeStatus BadgeStatus { get; }

        public ConfirmationMessage(byte Id, bool Succes, MessageCommand Command, BadgeStatus BadgeStatus) : base(Id)
        {
            this.Succes = Succes;
            this.BadgeStatus = BadgeStatus;
            this.Command = Command;
        }


        public override MESSAGE_TYPE Type => MESSAGE_TYPE.ConfirmationMessage;
    }
}
