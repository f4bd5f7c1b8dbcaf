/*
 * Holds the user's settings in the shared Settings store and mirrors most of them into
 * BehaviorSubjects, so subscribers get the current value at once and every later change.
 * UpdateFromServer copies a server snapshot into the store, then pushes the subjects, starts
 * friend and observer fetches when needed, and reconciles the local alarm with the server's
 * current alarm on a background task. The toggle methods flip a bool subject and send the new
 * value to the API. On failure they either queue the value in the message buffer or, on HTTP 412,
 * clear the matching override permission. The Set…ToPrevious and Set…Off methods write the store
 * first and then push the matching subjects.
 */
using System;
using System.Net;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using SmartApp.Common;
using SmartApp.Logic;
using SmartApp.Model;
using static SmartApp.Model.Alarm;
using ServersideUserSettings = SmartApp.Model.JSON.ServersideUserSettings;
using SmartApp.Model.Enum;
using SmartApp.Resources;
using SmartApp.Utility;
using Xamarin.Forms;

namespace SmartApp.State
{
    public class UserSettings
    {
        private readonly Settings _settings;
        private readonly API _api;
        private readonly Absent _absent;
        private readonly Status _status;
        private readonly Friends _friends;
        private readonly Observer _observers;
        /// <summary>
        /// These three dependencies are Lazy, so each is created on the first read of .Value, which
        /// happens in a method body and never in the constructor.
        /// </summary>
        private readonly Lazy<MessageBuffer> _messageBuffer;        
        private readonly Lazy<UserAlarm> _userAlarm;
        private readonly Lazy<StateRetriever> _stateRetriever;
        /// <summary>
        /// Each subject is seeded in the constructor from the persisted Settings value. It is
        /// re-pushed only by the methods below, so writing _settings directly does not notify
        /// subscribers.
        /// </summary>
        public readonly BehaviorSubject<ENoMovementDetectionTime> NoMovementDetectionTime;
        public readonly BehaviorSubject<ENoMovementSensitivity> NoMovementSensitivity;
        public readonly BehaviorSubject<ENoMovementNotVerticalActive> NonVerticalActive;
        public readonly BehaviorSubject<ENoMovementPreAlarmTimer> NoMovementPreAlarmTimer;
        public readonly BehaviorSubject<EDoubleTapSensitivity> DoubleTapSensitivity;

        public readonly BehaviorSubject<bool> IsSuspended;
        public readonly BehaviorSubject<bool> DoubleTapEnabled;
        public readonly BehaviorSubject<bool> FallDetectionEnabled;
        public readonly BehaviorSubject<bool> IsShowingLocation;
        public readonly BehaviorSubject<ShareLocationSetting> ShareLocationSetting;
        public readonly BehaviorSubject<ELinkGuardFrequency> LinkGuardFrequency;
        public readonly BehaviorSubject<bool> CanOverrideDoubleTap;
        public readonly BehaviorSubject<bool> CanOverrideFallDetection;
        public readonly BehaviorSubject<bool> CanOverrideHideLocation;
        public readonly BehaviorSubject<bool> CanOverrideIsAbsent;
        public readonly BehaviorSubject<bool> CanOverrideStatus;
        public readonly BehaviorSubject<bool> CanOverrideNotificationProfile;
        public readonly BehaviorSubject<bool> CanOverrideNotificationProfileSending;
        public readonly BehaviorSubject<bool> CanOverridePreAlarmManual;
        public readonly BehaviorSubject<bool> CanOverrideOnOff;
        public readonly BehaviorSubject<bool> CanChangeShareLocationSettings;

        /// <summary>
        /// Only stores the dependencies and seeds the subjects. No server or API call happens here.
        /// </summary>
        public UserSettings(Settings settings,
            API api,
            Absent absent,
            Status status,
            Friends friends,
            Observer observer,
            Lazy<MessageBuffer> messageBuffer,
            Lazy<UserAlarm> userAlarm,
            Lazy<StateRetriever> stateRetriever
        )
        {
            _settings = settings;
            _api = api;
            _absent = absent;
            _status = status;
            _friends = friends;
            _observers = observer;            
            _userAlarm = userAlarm;
            _stateRetriever = stateRetriever;
            _messageBuffer = messageBuffer;

            // Seeding from _settings means a subscriber attached before any server update still
            // receives the last persisted value immediately.
            NoMovementDetectionTime = new BehaviorSubject<ENoMovementDetectionTime>(_settings.NoMovementDetectionTime);
            NoMovementSensitivity = new BehaviorSubject<ENoMovementSensitivity>(_settings.NoMovementSensitivity);
            NonVerticalActive = new BehaviorSubject<ENoMovementNotVerticalActive>(_settings.NoMovementNotVerticalActive);
            DoubleTapSensitivity = new BehaviorSubject<EDoubleTapSensitivity>(_settings.DoubleTapSensitivity);
            IsSuspended = new BehaviorSubject<bool>(_settings.IsSuspended);
            DoubleTapEnabled = new BehaviorSubject<bool>(_settings.DoubleTapEnabled);
            FallDetectionEnabled = new BehaviorSubject<bool>(_settings.FallDetectionEnabled);
            IsShowingLocation = new BehaviorSubject<bool>(_settings.ShowLocation);
            ShareLocationSetting = new BehaviorSubject<SmartApp.Model.ShareLocationSetting>(_settings.ShareLocationSetting);
            LinkGuardFrequency = new BehaviorSubject<ELinkGuardFrequency>(_settings.LinkGuardFrequency);
            CanOverrideDoubleTap = new BehaviorSubject<bool>(_settings.CanOverrideDoubleTap);
            CanOverrideFallDetection = new BehaviorSubject<bool>(_settings.CanOverrideFallDetection);
            CanOverrideHideLocation = new BehaviorSubject<bool>(_settings.CanOverrideHideLocation);
            CanOverrideIsAbsent = new BehaviorSubject<bool>(_settings.CanOverrideIsAbsent);
            CanOverrideStatus = new BehaviorSubject<bool>(_settings.CanOverrideStatus);
            CanOverrideNotificationProfile = new BehaviorSubject<bool>(_settings.CanOverrideNotificationProfile);
            CanOverrideNotificationProfileSending = new BehaviorSubject<bool>(_settings.CanOverrideNotificationProfileSending);
            CanOverridePreAlarmManual = new BehaviorSubject<bool>(_settings.CanOverridePreAlarm);
            CanOverrideOnOff = new BehaviorSubject<bool>(_settings.CanOverrideOnOff);
            CanChangeShareLocationSettings = new BehaviorSubject<bool>(_settings.CanChangeLocationSetting);
        }

        /// <summary>
        /// Runs synchronously up to the two fire-and-forget branches. The friend and observer
        /// fetches and the alarm reconciliation may finish after this method returns.
        /// </summary>
        public void UpdateFromServer(ServersideUserSettings serversideUserSettings)
        {
            _settings.IsBusy = serversideUserSettings.IsBusy;
            _settings.IsSuspended = serversideUserSettings.IsSuspended;
            _settings.ShareLocationSetting = serversideUserSettings.ShareLocationSetting;
            // The server sends negative flags and the store keeps positive ones. For example,
            // HideLocation = true becomes ShowLocation = false, and DisabledDoubleTap = false
            // becomes DoubleTapEnabled = true.
            _settings.ShowLocation = !serversideUserSettings.HideLocation;
            _settings.FallDetectionEnabled = !serversideUserSettings.DisabledManDownDetection;
            _settings.DoubleTapEnabled = !serversideUserSettings.DisabledDoubleTap;
            _settings.SMSFallback = serversideUserSettings.SMSFallback;
            _settings.LinkGuardFrequency = serversideUserSettings.LinkGuardFrequency;
            _settings.FallDetectionValue = serversideUserSettings.FallDetectionValue;

            // A null FallDetectorSettings from the server keeps the previously stored object
            // rather than clearing it. StartupPage, SmsSettings and AudioRecordSettings at the end
            // follow the same rule.
            if(serversideUserSettings.FallDetectorSettings != null)
            {
                _settings.FallDetectorSettings = serversideUserSettings.FallDetectorSettings;
            }

            _settings.NoMovementDetectionTime = serversideUserSettings.NoMovementDetectionTime;
            _settings.NoMovementSensitivity = serversideUserSettings.NoMovementSensitivity;
            _settings.NoMovementNotVerticalActive = serversideUserSettings.NonVerticalActive;
            _settings.DoubleTapSensitivity = serversideUserSettings.DoubleTapSensitivity;
            _settings.LinkGuardAudioWarningEnabled = serversideUserSettings.LinkGuardAudioWarningEnabled;
            _settings.PlacesAudioWarningEnabled = serversideUserSettings.PlacesAudioWarningEnabled;
            _settings.BatteryAudioWarningEnabled = serversideUserSettings.BatteryAudioWarningEnabled;
            _settings.ButtonAlarmType = serversideUserSettings.ButtonAlarmType;

            _settings.CanOverrideDoubleTap = serversideUserSettings.CanOverrideDoubleTap;
            _settings.CanOverrideFallDetection = serversideUserSettings.CanOverrideFallDetection;
            _settings.CanOverrideHideLocation = serversideUserSettings.CanOverrideHideLocation;
            _settings.CanOverrideNotificationProfile = serversideUserSettings.CanOverrideNotificationProfile;
            _settings.CanOverrideNotificationProfileSending = serversideUserSettings.CanOverrideNotificationProfileSending;
            _settings.CanOverridePreAlarm = serversideUserSettings.CanOverridePreAlarm;
            _settings.CanOverrideOnOff = serversideUserSettings.CanOverrideOnOff;

            // Busy state is not a subject here. It is handed to the Status component, which owns
            // its own notification.
            _status.SetStatus(_settings.IsBusy);

            // The subjects are pushed only after every store field above is written, so a
            // subscriber that reads other values from _settings during its callback sees the new
            // snapshot.
            IsSuspended.OnNext(_settings.IsSuspended);
            IsShowingLocation.OnNext(_settings.ShowLocation);
            FallDetectionEnabled.OnNext(_settings.FallDetectionEnabled);
            DoubleTapEnabled.OnNext(_settings.DoubleTapEnabled);
            ShareLocationSetting.OnNext(_settings.ShareLocationSetting);
            LinkGuardFrequency.OnNext(_settings.LinkGuardFrequency);
            NoMovementDetectionTime.OnNext(_settings.NoMovementDetectionTime);
            NoMovementSensitivity.OnNext(_settings.NoMovementSensitivity);
            NonVerticalActive.OnNext(_settings.NoMovementNotVerticalActive);
            DoubleTapSensitivity.OnNext(_settings.DoubleTapSensitivity);

            CanOverrideDoubleTap.OnNext(_settings.CanOverrideDoubleTap);
            CanOverrideFallDetection.OnNext(_settings.CanOverrideFallDetection);
            CanOverrideHideLocation.OnNext(_settings.CanOverrideHideLocation);
            CanOverrideNotificationProfile.OnNext(_settings.CanOverrideNotificationProfile);
            CanOverrideNotificationProfileSending.OnNext(_settings.CanOverrideNotificationProfileSending);
            CanOverridePreAlarmManual.OnNext(_settings.CanOverridePreAlarm);
            CanOverrideOnOff.OnNext(_settings.CanOverrideOnOff);
            CanChangeShareLocationSettings.OnNext(_settings.CanChangeLocationSetting);

            // Friends are fetched only when the server reports some and none are held locally. The
            // fetch is posted to the main thread and not awaited, and _settings.HasFriends is
            // written afterwards, before the fetch has necessarily run.
            if(serversideUserSettings.HasFriends && !_friends.CurrentlyHasFriends())
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await _stateRetriever.Value.GetAndProcesFriends();
                });
            }

            // Same pattern as friends. The server's HasTeamMembers flag drives the observer fetch
            // and is stored as HasObservers.
            if(serversideUserSettings.HasTeamMembers && !_observers.CurrentlyHasObservers())
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await _stateRetriever.Value.GetAndProcesObservers();
                });
            }

            _settings.HasFriends = serversideUserSettings.HasFriends;
            _settings.HasObservers = serversideUserSettings.HasTeamMembers;
            _settings.HasManualTimeLoggingAbility = serversideUserSettings.HasManualTimeLoggingAbility;
            _settings.HasAutomaticTimeLoggingAbility = serversideUserSettings.HasAutomaticTimeLoggingAbility;
            _settings.CurrentCheckIn = serversideUserSettings.CurrentCheckIn;
            _settings.LinkGuardMax = serversideUserSettings.LinkGuardMax;
            _settings.Hash = serversideUserSettings.Hash;

            // A non-null CurrentAlarmId means the server has an active alarm for this user, so it
            // is reconciled with the local one.
            if (serversideUserSettings.CurrentAlarmId != null)
            {
                // The local alarm is captured before the task starts. The branches below decide on
                // this snapshot, while some writes go through currentAlarm.Value instead.
                var userAlarm = _userAlarm.Value.GetUserAlarm;
                // Not awaited, so the caller continues immediately. Only ApiException is caught
                // inside the task.
                Task.Run(async () =>
                {
                    try
                    {
                        // GetAlarm returns JSON that is converted with Newtonsoft's ToObject into
                        // an IncomingAlarm. The cast to long is safe because the id was checked
                        // for null above.
                        var sa = (await _api.GetAlarm((long)serversideUserSettings.CurrentAlarmId)).ToObject<IncomingAlarm>();
                        
                        // With no local alarm, the server's alarm is simply adopted.
                        if(userAlarm == null) 
                        {                            
                            _userAlarm.Value.CreateAlarmFromServer(sa);                            
                        } 
                        else 
                        {                            
                            // Same alarm on both sides: the local copy takes the server's Id, then
                            // state is compared before type.
                            if (userAlarm.UniqueAlarmIdentifier == sa.UniqueAlarmIdentifier)
                            {
                                userAlarm.Id = sa.Id;

                                // Server resolved but local not resolved means the local alarm is
                                // resolved. If both are resolved, this branch and the escalation
                                // branch are skipped and the type checks decide.
                                if (sa.State == AlarmState.Resolved && userAlarm.State != AlarmState.Resolved)
                                    _userAlarm.Value.ResolveAlarm();
                                else if (sa.State == AlarmState.Escalated)
                                {
                                    // Server escalated and local still active means the local
                                    // alarm is marked escalated and saved. If the local alarm is
                                    // already resolved, it is queued in the message buffer
                                    // instead. If it is already escalated, nothing happens.
                                    if (userAlarm.State != AlarmState.Escalated && userAlarm.State != AlarmState.Resolved)
                                    {
                                       
                                        _userAlarm.Value.currentAlarm.Value.State = AlarmState.Escalated;
                                        _userAlarm.Value.Save(_userAlarm.Value.currentAlarm.Value);
                                    }
                                    else if (userAlarm.State == AlarmState.Resolved)
                                    {                                        
                                            _messageBuffer.Value.AddAlarmToMessageBuffer(userAlarm);                                       
                                    }
                                }
                                else if (sa.Type == AlarmType.Assistance && userAlarm.Type == AlarmType.Emergency)
                                    _messageBuffer.Value.AddAlarmToMessageBuffer(userAlarm);
                                else if (sa.Type == AlarmType.Emergency && userAlarm.Type == AlarmType.Assistance)
                                    _userAlarm.Value.EscalateAlarmToEmergency();
                            }
                            else
                            { 
                                // Different alarms are ordered by time. Compare returns a negative
                                // value when the local creation time is earlier than the server
                                // timestamp. For example, local 10:00 against server 10:05
                                // resolves the local alarm and adopts the server's.
                                var timeCompare = DateTimeOffset.Compare(userAlarm.ClientAlarmCreatedOn, sa.Timestamp);
                                if (timeCompare < 0)
                                {                                    
                                    _userAlarm.Value.ResolveAlarm();
                                    _userAlarm.Value.CreateAlarmFromServer(sa);                 
                                }
                                else if (timeCompare > 0)
                                {                                    
                                    _messageBuffer.Value.AddAlarmToMessageBuffer(userAlarm);
                                }
                                else
                                {                                    
                                    _userAlarm.Value.currentAlarm.Value.Id = sa.Id;
                                    _userAlarm.Value.currentAlarm.Value.UniqueAlarmIdentifier = sa.UniqueAlarmIdentifier;
                                    _userAlarm.Value.currentAlarm.Value.VoipSession = sa.VoipSession;
                                    _userAlarm.Value.Save(_userAlarm.Value.currentAlarm.Value);                      
                                }
                            }                            
                        }
                    }
                    catch (ApiException e)
                    {
                        // API failures during reconciliation are only shown to the user. The local
                        // alarm stays as it was.
                        Utility.Utility.ShowApiError(e);                        
                    }
                });
            }

            if(serversideUserSettings.StartupPage != null)
            {
                _settings.StartUpPage = serversideUserSettings.StartupPage.Value;
            }

            if(serversideUserSettings.SmsSettings != null)
            {
                _settings.SmsSettings = serversideUserSettings.SmsSettings;
            }

            if(serversideUserSettings.AudioRecordSettings != null)
            {
                _settings.AudioRecordSettings = serversideUserSettings.AudioRecordSettings;
            }
        }

        /// <summary>
        /// The argument is the value currently shown, and its negation is stored. For example,
        /// currentValue = true gives FallDetectionEnabled = false. Override permission is revoked
        /// so the user cannot flip it back.
        /// </summary>
        public void SetMandownToPrevious(bool currentValue)
        {
            _settings.FallDetectionEnabled = !currentValue;
            _settings.CanOverrideFallDetection = false;

            FallDetectionEnabled.OnNext(_settings.FallDetectionEnabled);
            CanOverrideFallDetection.OnNext(_settings.CanOverrideFallDetection);
        }

        /// <summary>
        /// Same pattern as SetMandownToPrevious, for double tap and its override flag.
        /// </summary>
        public void SetDoubleTapToPrevious(bool currentValue)
        {
            _settings.DoubleTapEnabled = !currentValue;
            _settings.CanOverrideDoubleTap = false;

            DoubleTapEnabled.OnNext(_settings.DoubleTapEnabled);
            CanOverrideDoubleTap.OnNext(_settings.CanOverrideDoubleTap);
        }

        /// <summary>
        /// Unlike the other two, this one revokes CanChangeLocationSetting, which drives
        /// CanChangeShareLocationSettings, and not CanOverrideHideLocation.
        /// </summary>
        public void SetShowLocationToPrevious(bool currentValue)
        {
            _settings.ShowLocation = !currentValue;
            _settings.CanChangeLocationSetting = false;

            IsShowingLocation.OnNext(_settings.ShowLocation);
            CanChangeShareLocationSettings.OnNext(_settings.CanChangeLocationSetting);
        }

        /// <summary>
        /// Forces suspension off regardless of the requested value. ToggleSuspendStatus calls it on
        /// a 412 response.
        /// </summary>
        public void SetSuspendedOff()
        {
            _settings.IsSuspended = false;
            _settings.CanOverrideOnOff = false;

            IsSuspended.OnNext(_settings.IsSuspended);
            CanOverrideOnOff.OnNext(_settings.CanOverrideOnOff);           
        }

        /// <summary>
        /// Absence has no subject in this class. The new state is pushed through the Absent
        /// component, and only the permission goes through a subject here.
        /// </summary>
        public void SetAbsentOff()
        {
            _settings.IsAbsent = false;
            _settings.CanOverrideIsAbsent = false;

            _absent.SetAbsent(_settings.IsAbsent);
            CanOverrideIsAbsent.OnNext(_settings.CanOverrideIsAbsent);            
        }

        /// <summary>
        /// The lambda is the store writer that ToggleSetting calls after a non-412 outcome. The API
        /// method name selects the message-buffer handling.
        /// </summary>
        public async Task ToggleShowLocationStatus()
        {
            await ToggleSetting(IsShowingLocation, _api.UpdateShowLocationSetting, (v) =>
            {
                _settings.ShowLocation = v;
            });
        }

        public async Task ToggleDoubleTap()
        {
            await ToggleSetting(DoubleTapEnabled, _api.UpdateDoubleTapSetting, (v) =>
            {
                _settings.DoubleTapEnabled = v;
            });
        }

        /// <summary>
        /// Same flow as ToggleSetting, written inline for suspension. The loading text is chosen
        /// from the value before the flip: Strings.resuming when currently suspended.
        /// </summary>
        public async Task ToggleSuspendStatus()
        {
            await Utility.Utility.ShowApiLoading(
                IsSuspended.Value ? Strings.resuming : Strings.suspending,
                async () =>
                {
                    // Read inside the callback, so the flip is based on the subject's value when
                    // the API call actually starts.
                    var newValue = !IsSuspended.Value;
                    var canOverrideError = false;

                    try
                    {
                        await _api.UpdateSuspendedSetting(newValue);
                        // On success, any queued Suspended message is dropped so a stale value is
                        // not sent later.
                        _messageBuffer.Value.RemoveMessage(EMessageType.Settings, ESettingsType.Suspended);
                            
                    }
                    catch (ApiResponseException e)
                    {
                            // 412 is not queued; it triggers SetSuspendedOff below. Any other
                            // response error queues the new value for a later send.
                            if (e.StatusCode == HttpStatusCode.PreconditionFailed)
                                canOverrideError = true;
                            else
                                _messageBuffer.Value.AddSuspendedSettingToMessageBuffer(newValue);
                            Utility.Utility.ShowApiError(e);                        
                    }
                    catch (ApiNetworkException e)
                    {
                        _messageBuffer.Value.AddSuspendedSettingToMessageBuffer(newValue);
                        Utility.Utility.ShowApiError(e);                        
                    }
                    finally
                    {
                        // On 412 suspension is forced off. Otherwise the new value is applied
                        // locally even after a failed call, with the queued message carrying it to
                        // the server. Here the subject is pushed before the store is written.
                        if (canOverrideError)
                        {
                            SetSuspendedOff();
                        }
                        else
                        {
                            IsSuspended.OnNext(newValue);
                            _settings.IsSuspended = newValue;                            
                        }
                    }
                });
        }

        /// <summary>
        /// Absence toggling, including any API call, is owned by the Absent component.
        /// </summary>
        public async Task ToggleAbsentStatus()
        {
            await _absent.Toggle();
        }

        public async Task ToggleFallDetection()
        {
            await ToggleSetting(FallDetectionEnabled, _api.UpdateManDownSetting, (v) =>
            {
                _settings.FallDetectionEnabled = v;
            });
        }

        /// <summary>
        /// Status toggling is owned by the Status component.
        /// </summary>
        public async Task ToggleStatusStatus()
        {
            await _status.Toggle();
        }

        /// <summary>
        /// Shared flip-and-send logic for the bool settings. The current value comes from the
        /// subject, not the store, and the store is updated through setSetting.
        /// </summary>
        private async Task ToggleSetting(BehaviorSubject<bool> state, Func<bool, Task> apiAction, Action<bool> setSetting)
        {
            var newValue = !state.Value;
            var canOverrideError = false;
            // The API is identified by the delegate's method name, for example
            // _api.UpdateDoubleTapSetting gives "UpdateDoubleTapSetting". Renaming an API method,
            // or passing a lambda instead of a method group, makes every name check below miss.
            // The buffer handling and the 412 permission revocation are then skipped.
            var setting = apiAction.Method.Name;

            try
            {
                // After a successful send, the queued message for the same setting is removed so
                // an older buffered value is not replayed.
                await apiAction(newValue);

                if (setting == "UpdateShowLocationSetting")
                    _messageBuffer.Value.RemoveMessage(EMessageType.Settings, ESettingsType.ShowLocation);
                else if (setting == "UpdateManDownSetting")
                    _messageBuffer.Value.RemoveMessage(EMessageType.Settings, ESettingsType.ManDown);
                else if (setting == "UpdateDoubleTapSetting")
                    _messageBuffer.Value.RemoveMessage(EMessageType.Settings, ESettingsType.DoubleTap);
            }
            catch (ApiResponseException e)
            {
                // 412 marks the override error and queues nothing. Other response errors queue the
                // new value under the matching setting type.
                if (e.StatusCode == HttpStatusCode.PreconditionFailed)
                    canOverrideError = true;
                else if (setting == "UpdateShowLocationSetting")
                    _messageBuffer.Value.AddShowLocationSettingToMessageBuffer(newValue);
                else if (setting == "UpdateManDownSetting")
                    _messageBuffer.Value.AddManDownSettingToMessageBuffer(newValue);
                else if (setting == "UpdateDoubleTapSetting")
                    _messageBuffer.Value.AddDoubleTapSettingToMessageBuffer(newValue);

                Utility.Utility.ShowApiError(e);
            }
            catch (ApiNetworkException e)
            {
                // Network failures always queue the new value for the three known settings, then
                // show the error.
                if (setting == "UpdateShowLocationSetting")
                    _messageBuffer.Value.AddShowLocationSettingToMessageBuffer(newValue);
                else if (setting == "UpdateManDownSetting")
                    _messageBuffer.Value.AddManDownSettingToMessageBuffer(newValue);
                else if (setting == "UpdateDoubleTapSetting")
                    _messageBuffer.Value.AddDoubleTapSettingToMessageBuffer(newValue);

                Utility.Utility.ShowApiError(e);            }
            finally
            {
                // Runs even when an unhandled exception propagates. Unless a 412 occurred, the new
                // value is written to the store and then pushed, whether or not the API call
                // succeeded.
                if (!canOverrideError)
                {
                    setSetting(newValue);
                    state.OnNext(newValue);                   
                }
                else
                {
                    // On 412 the displayed value stays unchanged and only the setting's permission
                    // flag is cleared and pushed. For example, a 412 on UpdateManDownSetting
                    // leaves FallDetectionEnabled as it was and sets CanOverrideFallDetection to
                    // false.
                    if (setting == "UpdateShowLocationSetting")
                    {
                        _settings.CanChangeLocationSetting = false;
                        CanChangeShareLocationSettings.OnNext(_settings.CanChangeLocationSetting);
                    }
                    else if (setting == "UpdateManDownSetting")
                    {
                        _settings.CanOverrideFallDetection = false;
                        CanOverrideFallDetection.OnNext(_settings.CanOverrideFallDetection);
                    }
                    else if (setting == "UpdateDoubleTapSetting")
                    {
                        _settings.CanOverrideDoubleTap = false;
                        CanOverrideDoubleTap.OnNext(_settings.CanOverrideDoubleTap);
                    }
                }
            }
        }
    }
}
