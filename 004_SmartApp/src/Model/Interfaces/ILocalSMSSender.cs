/*
 * Contract that sends an SMS with a timeout and a cancellation token and builds alarm message
 * text. The result struct reports sent and delivered as separate flags.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace SmartApp.Model.Interfaces
{
    public interface ILocalSMSSender
    {
        Task<smsResult> SendSmsAsync(string recipient, string messageText, TimeSpan timeoutParam, CancellationToken cancelationToken);
        string Message(string userId, string deviceToken, OutgoingAlarm alarm);
    }

    public struct smsResult
    {
        public bool IsMessageSent;
        public bool IsMessageDelivered;
    }
}
