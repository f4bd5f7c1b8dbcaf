/*
 * Pairs a byte id with one of four message kinds: indication, response, request or confirmation.
 */
using System;

namespace SmartApp.Logic.SmartBadge
{
    public interface IMessageType
    {
        byte Id { get;  }
        MESSAGE_TYPE Type { get; }
    }

    public enum MESSAGE_TYPE
    {
        IndicationMessage,
        ResponseMessage,
        RequestMessage,
        ConfirmationMessage
    }
}
