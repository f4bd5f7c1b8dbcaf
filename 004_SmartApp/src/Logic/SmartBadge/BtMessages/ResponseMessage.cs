/*
 * Indication-side reply carrying a caller-given id, a success flag and an absent flag, with no
 * command or badge status.
 */
using System;

namespace SmartApp.Logic.SmartBadge.BtMessages
{
    public class ResponseMessage : IndicationMessageBase
    {
        public bool Succes { get; }
        public bool Absent { get; }

        public override MESSAGE_TYPE Type => MESSAGE_TYPE.ResponseMessage;

        public ResponseMessage(byte Id, bool Succes, bool Absent) : base(Id)
        {
            this.Succes = Succes;
            this.Absent = Absent;
        }
    }
}
