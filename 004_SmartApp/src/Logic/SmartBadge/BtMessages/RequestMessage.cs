/*
 * Outgoing request whose id comes from a counter shared by every instance.
 */
using System;

namespace SmartApp.Logic.SmartBadge.BtMessages
{
    public class RequestMessage : RequestMessageBase
    {
        /// <summary>
        /// Each new message takes the current value and then advances the counter, so ids run 0, 1,
        /// 2 and wrap from 255 to 0 in an unchecked context.
        /// </summary>
        private static byte messageId = 0;

        public MessageCommand Command { get; }
        public AlertPattern Pattern { get; }
        public Intensity LedIntensity { get; }
        public bool Absent { get; }

        public IInfoField InfoField { get; }

        public override MESSAGE_TYPE Type => MESSAGE_TYPE.RequestMessage;

        public RequestMessage(MessageCommand Command, AlertPattern Pattern, Intensity LedIntensity, bool Absent, IInfoField InfoField) : base(messageId)
        {
            messageId++;
            this.Command = Command;
            this.Pattern = Pattern;
            this.LedIntensity = LedIntensity;
            this.Absent = Absent;
            this.InfoField = InfoField;
        }
    }
}
