/*
 * Holds small model types used around alarms. AlarmTime is a countdown fixed in UTC when it is
 * built, and it reports the time left clamped at zero. Two JSON payloads carry a push
 * acknowledgement and a responder's answer, with their timestamps passed through
 * TimestampConverter. Responder is a reactive user that is refreshed from a JSON user record, and
 * SmsSettings holds SMS sending limits as plain fields.
 */
using System;
using Newtonsoft.Json;
using ReactiveUI;
using SmartApp.Common;

namespace SmartApp.Model
{
    public class AlarmTime
    {
        public DateTime ExpireTime { get; private set; }

        public TimeSpan Duration { get; private set; }

        public DateTime StartTime { get; private set; }

        /// <summary>
        /// Start and expiry come from a single UtcNow read, so ExpireTime minus StartTime equals
        /// Duration exactly; for example, 30 seconds started at 10:00:00 expires at 10:00:30. A
        /// negative value puts expiry before start, and RemainingTime then reports zero.
        /// </summary>
        public AlarmTime(double durationSeconds)
        {
            this.StartTime = DateTime.UtcNow;

            this.Duration = TimeSpan.FromSeconds(durationSeconds);
            this.ExpireTime = StartTime.Add(Duration);
        }

        public TimeSpan RemainingTime
        {
            get
            {
                // The clock is read twice, once for the test and once for the value. Any gap at or
                // below zero gives TimeSpan.Zero, so an expired alarm never reports a negative
                // span.
                return (ExpireTime - DateTime.UtcNow > TimeSpan.Zero) ?
                    ExpireTime - DateTime.UtcNow : TimeSpan.Zero;
            }
        }

        public Double RemainingTimeSconds
        {
            get
            {
                // Fractions are kept, so 1.5 seconds left reads 1.5, and the value is 0 once
                // expired.
                return this.RemainingTime.TotalSeconds;
            }
        }
    }

    public class PushNotificationAck
    {
        [JsonProperty]
        public Guid Id { get; set; }

        [JsonProperty]
        [JsonConverter(typeof(TimestampConverter))]
        public DateTimeOffset ClientReceivedPushNotificationOn { get; set; }
    }

    public class Responder : User
    {
        IncomingAlarm.AlarmResponse? _response;

        DateTimeOffset? _clientResponseRegisteredOn;

        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public IncomingAlarm.AlarmResponse? Response
        {
            get { return _response; }
            // RaiseAndSetIfChanged notifies observers only when the new value differs from the
            // stored one.
            set { this.RaiseAndSetIfChanged(ref _response, value); }
        }

        public DateTimeOffset? ClientResponseRegisteredOn
        {
            get { return _clientResponseRegisteredOn; }
            set { this.RaiseAndSetIfChanged(ref _clientResponseRegisteredOn, value); }
        }

        public override void UpdateFromJson(JSON.User json)
        {
            // Base fields refresh first. Only Response is copied here, so
            // ClientResponseRegisteredOn keeps its local value.
            base.UpdateFromJson(json);
            this.Response = json.Response;
        }
    }

    public class ResponderAlarmResponse
    {
        public int Id { get; set; }

        public IncomingAlarm.AlarmResponse Response { get; set; }

        [JsonConverter(typeof(TimestampConverter))]
        public DateTimeOffset ClientResponseRegisteredOn { get; set; }

        [JsonConverter(typeof(TimestampConverter))]
        public DateTimeOffset? ClientAlarmEscalatedOn { get; set; }

        [JsonConverter(typeof(TimestampConverter))]
        public DateTimeOffset? ClientResolvedOn { get; set; }
    }

    public class SmsSettings
    {
        public int SmsSendHoldOffTimeSeconds;

        public int SmsSendIntervalSeconds;

        public int SmsMaxNrOfMessages;
    }
}
