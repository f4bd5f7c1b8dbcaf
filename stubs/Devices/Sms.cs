// Stand-in for the phone's SMS sender (ILocalSMSSender): each text is kept with its number and
// written to the console, and reported sent and delivered.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using SmartApp.Model;
using SmartApp.Model.Interfaces;

namespace Devices
{
    public class SmsSender : ILocalSMSSender
    {
        public List<(string Number, string Message)> Sent { get; } = new List<(string, string)>();

        public Task<smsResult> SendSmsAsync(string recipient, string messageText, TimeSpan timeoutParam, CancellationToken cancelationToken)
        {
            cancelationToken.ThrowIfCancellationRequested();
            lock (Sent) Sent.Add((recipient, messageText));
            PlatformDevices.Log("sms", $"{recipient}: {messageText}");
            return Task.FromResult(new smsResult { IsMessageSent = true, IsMessageDelivered = true });
        }

        public string Message(string userId, string deviceToken, OutgoingAlarm alarm)
        {
            var coordinates = alarm.Location?.Coordinates;
            return $"{alarm.Type} {alarm.State} user {userId} alarm {alarm.UniqueAlarmIdentifier} at {coordinates?.Latitude},{coordinates?.Longitude} device {deviceToken}";
        }
    }
}
