/*
 * A response in the indication family holding a success flag and an absent flag under an Id given
 * by the caller.
 */
using System;

namespace SmartApp.Logic.SmartBadge.Messages
{
    public class ResponseMessage : IndicationMessageBase
    {
        public ResponseMessage(byte Id, Boolean Succes, bool Absent) : base(Id)
        {
            this.Succes = Succes;
            this.Absent = Absent;
        }

        public Boolean Succes { get; }

        public Boolean Absent { get; }

        public override MESSAGE_TYPE Type => MESSAGE_TYPE.ResponseMessage;
    }
}
