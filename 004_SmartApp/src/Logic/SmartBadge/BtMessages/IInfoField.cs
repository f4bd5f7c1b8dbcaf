/*
 * Contract for an information field that converts itself to a byte list.
 */
using System.Collections.Generic;

namespace SmartApp.Logic.SmartBadge.BtMessages
{
    public interface IInfoField
    { 
        List<byte> GetBytes();
    }
}
