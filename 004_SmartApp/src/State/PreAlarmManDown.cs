/*
 * Keeps the no-movement pre-alarm timer choice, seeded from Settings.NoMovementPreAlarm, and lets
 * the user change it through an action sheet of Fifteen, Thirty and Sixty before sending it to the
 * API. A successful call clears the buffered ManDownPreAlarm message. Other failures except 412
 * queue the change in the message buffer and still apply it locally. A 412 keeps the current value
 * and clears the fall detection override flag. Unlike the profile classes, Current does not depend
 * on absence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Microsoft.AppCenter;
using SmartApp.Common;
using SmartApp.Model.Enum;
using SmartApp.Resources;
using SmartApp.Utility.UserDialogsEx;
using SmartApp.Utility;

namespace SmartApp.State
{
    public static class PreAlarmManDownEx
    {
        /// <summary>
        /// Labels only the values this class offers; any other member throws NotSupportedException.
        /// </summary>
        public static string GetDescriptionForManDown(this ENoMovementPreAlarmTimer value)
        {
            switch (value)
            {
                case ENoMovementPreAlarmTimer.Fifteen:
                    return Strings.pre_alarm_value_15;
                case ENoMovementPreAlarmTimer.Thirty:
                    return Strings.pre_alarm_value_30;
                case ENoMovementPreAlarmTimer.Sixty:
                    return Strings.pre_alarm_value_60;
                default:
                    throw new NotSupportedException();
            }
        }
    }
    public class PreAlarmManDown
    {
        private readonly API api;
        private readonly Settings settings;
        private readonly Absent absent;
        private readonly Lazy<MessageBuffer> _messageBuffer;
        private readonly Lazy<UserSettings> _userSettings;

        /// <summary>
        /// Set during the API call, so an overlapping choice is ignored rather than sent twice.
        /// </summary>
        private bool SynchronizingWithApi;

        private readonly BehaviorSubject<ENoMovementPreAlarmTimer> _current;
        /// <summary>
        /// Replays the stored value to new subscribers and suppresses repeats.
        /// </summary>
        public IObservable<ENoMovementPreAlarmTimer> Current =>
            _current.DistinctUntilChanged();

        public PreAlarmManDown(Settings settings, API api, Absent absent,
            Lazy<MessageBuffer> messageBuffer, Lazy<UserSettings> userSettings)
        {
            this.api = api;
            this.settings = settings;
            this.absent = absent;
            _messageBuffer = messageBuffer;
            _userSettings = userSettings;

            _current = new BehaviorSubject<ENoMovementPreAlarmTimer>(settings.NoMovementPreAlarm);
        }

        /// <summary>
        /// Persists the value and clears CanOverrideFallDetection in Settings and on the
        /// UserSettings stream, so this timer shares the fall detection override flag.
        /// </summary>
        public void SetValueToPrevious(ENoMovementPreAlarmTimer previousTime)
        {
            settings.NoMovementPreAlarm = previousTime;
            settings.CanOverrideFallDetection = false;
            _current.OnNext(previousTime);
            _userSettings.Value.CanOverrideFallDetection.OnNext(false);
        }

        public async Task UpdateMandownPreAlarm()
        {
            // A dismissed sheet yields null, which the selector labels as an empty string.
            var newTimer = await UserDialogs.Instance.ActionSheetAsync(
                Strings.choose_pre_alarm_value, Values.Cast<ENoMovementPreAlarmTimer?>(), p => p?.GetDescriptionForManDown() ?? "");

            bool canOverrideError = false;

            // Dismissal or re-picking the stored value ends here without an API call.
            if (!newTimer.HasValue || newTimer.Value == _current.Value)
            {
                return;
            }

            if (!SynchronizingWithApi)
            {
                SynchronizingWithApi = true;
                var newValue = newTimer.Value;

                try
                {
                    await api.SetManDownPreAlarmStatus(newValue);
                    // Reached only on success; clears any queued pre-alarm message.
                    _messageBuffer.Value.RemoveMessage(EMessageType.Settings, ESettingsType.ManDownPreAlarm);
                }
                catch (ApiResponseException ex)
                {
                    // A 412 marks a revert; other status codes queue the new and current value for
                    // the message buffer.
                    if (ex.StatusCode == HttpStatusCode.PreconditionFailed)
                    {
                        canOverrideError = true;
                    }
                    else
                    {
                        _messageBuffer.Value.AddManDownPreAlarmToMessageBuffer(newValue, _current.Value);
                    }

                    Utility.Utility.ShowApiError(ex);
                }
                catch (ApiNetworkException ex)
                {
                    // Network failures queue the change the same way.
                    _messageBuffer.Value.AddManDownPreAlarmToMessageBuffer(newValue, _current.Value);

                    Utility.Utility.ShowApiError(ex);
                }
                finally
                {
                    // Applies the new value after success or any caught failure except a 412,
                    // which re-emits and persists the current value.
                    if (!canOverrideError)
                    {
                        UpdateFromServer(newValue);
                    }
                    else
                    {
                        SetValueToPrevious(_current.Value);
                    }
                }

                SynchronizingWithApi = false;
            }
        }

        /// <summary>
        /// Publishes first, then persists; the override flag is left untouched.
        /// </summary>
        public void UpdateFromServer(ENoMovementPreAlarmTimer value)
        {
            _current.OnNext(value);
            settings.NoMovementPreAlarm = value;
        }

        /// <summary>
        /// A fresh list on each read, in ascending order as shown in the sheet.
        /// </summary>
        private IList<ENoMovementPreAlarmTimer> Values
        {
            get
            {
                return new List<ENoMovementPreAlarmTimer>
                {
                    ENoMovementPreAlarmTimer.Fifteen,
                    ENoMovementPreAlarmTimer.Thirty,
                    ENoMovementPreAlarmTimer.Sixty,

                };
            }
        }
    }
}
