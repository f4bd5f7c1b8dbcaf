/*
 * Turns an alarm alert's type and state into display values for the inbox: Category folds ManDown
 * into Emergency, SubMessage passes ShortMessage through, and Message picks a localized string
 * from AlarmType, State and who resolved the alarm. Message reads the signed-in user's id from the
 * DI container on every call, so the same alert can read differently for different users. Only
 * State raises change notifications; Message and Category are computed afresh on each read.
 */
using SmartApp.Common;
using SmartApp.Resources;
using SmartApp.State;
using Newtonsoft.Json;
using ReactiveUI;
using System.Runtime.CompilerServices;
using static SmartApp.Model.Alarm;
using System.ComponentModel;

namespace SmartApp.Model.Alert
{
    public abstract class AlarmAlert : Alert, IAlert
    {
        /// <summary>
        /// Type returns this value, and it is what marks the alert as an alarm in its JSON.
        /// </summary>
        public const string JsonType = "alarm";

        [JsonProperty]
        public AlarmType AlarmType { get; set; }

        private AlarmState _state;
        [JsonProperty]
        public AlarmState State
        {
            get => _state;
            // RaiseAndSetIfChanged notifies only when the value actually differs, so subscribers
            // see real transitions such as Escalated to Resolved and not repeated writes of the
            // same state.
            set => this.RaiseAndSetIfChanged(ref _state, value);
        }

        [JsonProperty]
        public string ResolvedBy { get; set; }
        
        [JsonProperty]
        public long? ResolvedById { get; set; }

        [JsonProperty]
        public string ShortMessage { get; set; }

        public override AlertCategory Category
        {
            get
            {
                // Emergency and ManDown both map to the Emergency category; Assistance and any
                // other type fall through to Assistance.
                switch (AlarmType)
                {
                    case AlarmType.Emergency:
                        return AlertCategory.Emergency;
                    case AlarmType.ManDown:
                        return AlertCategory.Emergency;
                    default:
                        return AlertCategory.Assistance;
                }
            }
        }

        public override string SubMessage
        {
            get
            {
                if (ShortMessage == null)
                {
                    return null;
                }
                else
                {
                    return (ShortMessage);
                }
            }
        }

        public override bool ShowInboxIcon => true;

        public override string Type => JsonType;

        public override string Message
        {
            get
            {
                // Fetched on each read, so the text follows whoever is signed in at the moment
                // Message is read.
                int ownUserId = DI.Get<UserSession>().UserId;
                switch (AlarmType)
                {
                    case AlarmType.Emergency:
                        // The responder text is used only when a resolver id is known, it differs
                        // from the subject and the subject is the current user: SubjectId 7, own
                        // id 7, ResolvedById 12 gives alarm_end_by_responder, while ResolvedById 7
                        // or null gives emergency_alarm_end.
                        if (State == AlarmState.Resolved)
                        {   if(ResolvedById != null && ResolvedById != SubjectId && SubjectId == ownUserId)
                            {
                                return Strings.alarm_end_by_responder;
                            }
                            else
                            {
                                return Strings.emergency_alarm_end;
                            }
                            
                        }

                        else if (State == AlarmState.Escalated)
                        {
                            return Strings.emergency_alarm_escalated;                         
                        }

                        else
                        {
                            return Strings.emergency_alarm;
                        }


                    // Assistance has no escalated text, so an escalated assistance request still
                    // shows request_assistance.
                    case AlarmType.Assistance:
                        if (State == AlarmState.Resolved)
                        {
                            if (ResolvedById != null && ResolvedById != SubjectId && SubjectId == ownUserId)
                            {
                                return Strings.alarm_end_by_responder;
                            }
                            else
                            {
                                return Strings.request_assistance_end;
                            }
                        }
                        else
                        {
                            return Strings.request_assistance;
                        }


                    case AlarmType.ManDown:
                        if (State == AlarmState.Resolved)
                        {
                            if (ResolvedById != null && ResolvedById != SubjectId && SubjectId == ownUserId)
                            {
                                return Strings.alarm_end_by_responder;
                            }
                            else
                            {
                                return Strings.manDown_alarm_end;
                            }
                        }
                        else if (State == AlarmState.Escalated)
                        {
                            return Strings.manDown_alarm_escalated;
                        }
                        else
                        {
                            return Strings.manDown_alarm;
                        }


                    // Any alarm type without a case here makes Message throw
                    // NotSupportedException.
                    default:
                        throw new System.NotSupportedException();
                }
            }
        }
    }
}
