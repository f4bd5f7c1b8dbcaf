/*
 * Wraps a mode enum whose Receiver and Sender values serialize as the lowercase strings set in
 * EnumMember.
 */
using System.Runtime.Serialization;

namespace SmartApp.State
{
    public class NotificationMode
    {
        public NotificationMode()
        {
        }

        public enum Mode : int
        {
            [EnumMember(Value = "receiver")] Receiver = 0,

            [EnumMember(Value = "sender")] Sender = 1,
        }
    }
}
