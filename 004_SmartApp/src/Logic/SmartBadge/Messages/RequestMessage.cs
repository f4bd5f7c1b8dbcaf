/*
 * An outgoing request holding a command, alert pattern, LED intensity, absent flag and info field,
 * numbered from a static counter.
 */
namespace SmartApp.Logic.SmartBadge.Messages
{
    public class RequestMessage : RequestMessageBase
    {
        /// <summary>
        /// Each new instance takes the counter's current value and then increments it. Because the
        /// counter is a byte, it wraps from 255 back to 0.
        /// </summary>
        public RequestMessage(MessageCommand Command, AlertPattern Pattern, Intensity LedIntensity, bool Absent, IInfoField InfoField) : base(messageId++)
        {
            this.Command = Command;
            this.Pattern = Pattern;
            this.LedIntensity = LedIntensity;
            this.Absent = Absent;
            this.InfoField = InfoField;
        }



        public MessageCommand Command { get; }

        public AlertPattern Pattern { get; }

        public Intensity LedIntensity { get; }

        public bool Absent { get; }

        public IInfoField InfoField { get; }

        private static byte messageId = 0;

        public override MESSAGE_TYPE Type => MESSAGE_TYPE.RequestMessage;

    }

}
