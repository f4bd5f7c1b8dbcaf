/*
 * Holds the manual pre-alarm value, lets the user pick a new one from an action sheet, sends it to
 * the API, and publishes the result to subscribers and to persisted settings. UpdateManualPreAlarm
 * drives the flow, and UpdateFromServer and SetValueToPrevious are the two ways the stored value
 * changes. A failed request is recorded in the message buffer, except a precondition failure,
 * which instead turns off override permission.
 */
using System;
using System.Threading.Tasks;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Acr.UserDialogs;
using System.Collections.Generic;
using System.Linq;
using SmartApp.Model.Enum;
using SmartApp.Utility;
using SmartApp.Utility.UserDialogsEx;
using SmartApp.Common;
using SmartApp.Resources;
using System.Net;

namespace SmartApp.State
{
    public class PreAlarmManual
    {
        readonly API api;
        readonly Settings settings;
        readonly Lazy<MessageBuffer> _messageBuffer;
        readonly Lazy<UserSettings> _userSettings;

        /// <summary>
        /// Guards against overlapping API requests. It is set before the request and cleared after
        /// the finally block.
        /// </summary>
        bool SynchronizingWithApi = false;

        /// <summary>
        /// Seeded from the persisted setting so subscribers get the last saved value at once.
        /// Current filters out repeated values.
        /// </summary>
        readonly BehaviorSubject<EPreAlarmValue> _current;
        public IObservable<EPreAlarmValue> Current => _current.DistinctUntilChanged();

        public PreAlarmManual(Settings settings, API api, Lazy<MessageBuffer> messageBuffer, Lazy<UserSettings> userSettings)
        {
            this.api = api;
            this.settings = settings;
            _messageBuffer = messageBuffer;
            _userSettings = userSettings;
            _current = new BehaviorSubject<EPreAlarmValue>(settings.PreAlarmValue);
        }

        /// <summary>
        /// Writes the value to settings and the subject, and clears override permission in both
        /// settings and the user settings stream.
        /// </summary>
        public void SetValueToPrevious(EPreAlarmValue previousTime)
        {
            settings.PreAlarmValue = previousTime;
            settings.CanOverridePreAlarm = false;
            _current.OnNext(previousTime);
            _userSettings.Value.CanOverridePreAlarmManual.OnNext(false);
        }

        public async Task UpdateManualPreAlarm()
        {
            var selectedValue = await UserDialogs.Instance.ActionSheetAsync<EPreAlarmValue?>(Strings.choose_pre_alarm_value, Values.Cast<EPreAlarmValue?>(), p => p?.GetDescriptionForManual() ?? "");

            var canOverrideError = false;

            // A cancelled sheet yields null, and picking the value already held needs no request.
            if (selectedValue == null || selectedValue == _current.Value)
                return;

            if (SynchronizingWithApi)
                return;
            SynchronizingWithApi = true;

            var newValue = selectedValue.Value;

            try
            {
                await api.SetManualPreAlarmStatus(newValue);
                _messageBuffer.Value.RemoveMessage(EMessageType.Settings, Model.Enum.ESettingsType.ManualPreAlarm);
            }
            catch (ApiResponseException ex)
            {
                // Precondition Failed skips buffering and, through the finally block, leads to
                // SetValueToPrevious instead of adopting the new value.
                if (ex.StatusCode == HttpStatusCode.PreconditionFailed)
                {
                    canOverrideError = true;
                }
                else
                {
                    _messageBuffer.Value.AddManualPreAlarmToMessageBuffer(newValue, _current.Value);
                }
                ex.ShowApiError();
            }
            catch (ApiNetworkException ex)
            {
                _messageBuffer.Value.AddManualPreAlarmToMessageBuffer(newValue, _current.Value);
                ex.ShowApiError();
            }
            finally
            {
                // Except on precondition failure, the picked value is adopted even when the
                // request failed. For example, a network error with Fifteen selected still sets
                // Fifteen locally while the buffer holds the change.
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

        public void UpdateFromServer(EPreAlarmValue value)
        {
            _current.OnNext(value);
            settings.PreAlarmValue = value;
        }

        /// <summary>
        /// Options offered in the sheet, in display order.
        /// </summary>
        IList<EPreAlarmValue> Values => new List<EPreAlarmValue> { EPreAlarmValue.Zero, EPreAlarmValue.Fifteen, EPreAlarmValue.Thirty, EPreAlarmValue.Sixty };
    }
}
