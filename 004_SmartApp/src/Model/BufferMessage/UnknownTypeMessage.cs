/*
 * Fallback for JSON whose type is not recognized; MessageType reports Unknown, while reading Type
 * throws NotSupportedException.
 */
using SmartApp.Model.Enum;
using System;


namespace SmartApp.Model.BufferMessage
{
    class UnknownTypeMessage : BufferMessage
    {
        public override EMessageType MessageType
        {
            get { return SmartApp.Model.Enum.EMessageType.Unknown; }
        }

        public override string Type => throw new NotSupportedException("Cannot get type of UnknownTypeAlert");
    }
}
