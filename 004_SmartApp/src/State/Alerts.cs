/*
 * Keeps the app's inbox of alerts in a DynamicData cache keyed by alert id. The cache is loaded
 * from JSON in settings at construction and written back once changes have been quiet for five
 * seconds. Alerts come in through OnMessage (the class registers itself with Messages), AddAlert,
 * AddAlerts and DisplayInfoAlert. Server lists replace non-outgoing entries, while outgoing alarm
 * alerts stay local and are trimmed to the newest twenty. Incoming messages can also raise a local
 * notification, show the lock screen and play a sound. Sounds share one cancellation token source,
 * so starting a new sound stops the current one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using DynamicData;
using DynamicData.Binding;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.BLE;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using SmartApp.Common;
using static SmartApp.Model.Alarm;
using SmartApp.Model.Alert;
using SmartApp.Model.Interfaces;
using Xamarin.Essentials;
using static SmartApp.Common.Messages;

namespace SmartApp.State
{
    public class Alerts : IMessageListener
    {
        private const string TAG = "ALERTS";
        private const int MAX_SAVED_LOCAL_ALERTS = 20;
        /// <summary>
        /// Token for sound delays and playback; Cancel swaps in a fresh source and Dispose sets it
        /// to null.
        /// </summary>
        private CancellationTokenSource _cts;
        private readonly Settings settings;
        private readonly ILocalNotificationService notificationService;
        private readonly ILocalLockScreen lockScreen;
        private readonly SoundPlayer soundPlayer;
        /// <summary>
        /// Resolved only when an "alert" message is handled, since OnMessage reads Value.
        /// </summary>
        private readonly Lazy<UserAlarm> _userAlarm;
        private readonly Lazy<UserSession> _userSession;
        private readonly Messages _messages;

        /// <summary>
        /// Each access calls AsObservableCache on Source, giving callers a read-only view.
        /// </summary>
        public IObservableCache<Alert, int> sourceObservable
        {
            get
            {
                return Source.AsObservableCache();
            }
        }

        /// <summary>
        /// Key selector: an alert with Id 42 gets key 42, and an alert without an Id falls back to
        /// its GetHashCode.
        /// </summary>
        protected SourceCache<Alert, int> Source = new SourceCache<Alert, int>(alert =>
        {
            var nativeHashCode = alert.Id.HasValue ? alert.Id.Value : alert.GetHashCode();
            return nativeHashCode;
        });


        public Alerts(Settings settings, ILocalNotificationService notificationService, SoundPlayer soundPlayer, Lazy<UserAlarm> userAlarm, Lazy<UserSession> userSession, Messages messages, ILocalLockScreen lockScreen = null)
        {
            this.settings = settings;
            this.notificationService = notificationService;
            this.soundPlayer = soundPlayer;
            this.lockScreen = lockScreen;
            _userAlarm = userAlarm;
            _userSession = userSession;
            _messages = messages;
            _messages.AddSubscriber(this);

            // Load the alerts from the settings at start
            var loadedAlerts = JsonConvert.DeserializeObject<List<Alert>>(settings.Alerts);
            // Seeds the cache before the save pipeline is attached, so the loaded alerts are not
            // written straight back.
            Source.AddOrUpdate(loadedAlerts);

            // Listen on alert changes and save them
            sourceObservable
                .Connect()
                .OnItemAdded(alert => PrintAlert("Added", alert))
                .OnItemRemoved(alert => PrintAlert("Removed", alert))
                .OnItemUpdated((currentAlert, previousAlert) => PrintAlert("Updated", currentAlert))
                .Throttle(TimeSpan.FromSeconds(5))
                .Subscribe(alert =>
                {
                    // Throttle passes a change set only after 5 seconds with no further changes,
                    // so a burst of edits ends in a single Save of the whole list.
                    Save();
                });
            // Creates the first token source so PlaySound has a token to use.
            Cancel();
        }

        /// <summary>
        /// Debug log line with the prefix padded to 14 characters and the id to 10; a null alert
        /// logs only the prefix, as Save does.
        /// </summary>
        void PrintAlert(string prefix, Alert alert = null)
        {
            if (alert == null)
            {
                Logger.D(TAG, prefix ?? "");
            }
            else if (alert is OutgoingAlarmAlert outAlert)
            {
                Logger.D(TAG, $"{prefix + " (Out):",-14} {outAlert.Id,-10}, {outAlert.Timestamp:HH:mm:ss} - {outAlert.Type} - {outAlert.Subject} - {outAlert.AlarmType} {outAlert.State}{(outAlert.OutgoingStatus != null ? $" - {outAlert.OutgoingStatus}" : "")}");
            }
            else if (alert is IncomingAlarmAlert inAlert)
            {
                Logger.D(TAG, $"{prefix + " (In):",-14} {inAlert.Id,-10}, {inAlert.Timestamp:HH:mm:ss} - {inAlert.Type} - {inAlert.Subject} - {inAlert.AlarmType} {inAlert.State}");
            }
            else
            {
                Logger.D(TAG, $"{prefix + ":",-14} {alert.Id,-10}, {alert.Timestamp:HH:mm:ss} - {alert.Subject}");
            }
        }

        public void AddAlert(Alert alert)
        {
            // Precondition: alert.Id must be set, because casting a null int? throws
            // InvalidOperationException.
            var optAlert = this.Source.Lookup((int)alert.Id);

            // Only update the alert list if the alert is actually new (ignore messages which already exist in different versions)
            if (!optAlert.HasValue)
            {
                // An existing id is left untouched, so a newer version of a known alert does not
                // overwrite it here.
                this.Source.AddOrUpdate(alert);
                this.RemoveOldLocalAlerts();
            }
        }

        /// <summary>
        /// Puts an information text in the inbox; with notify it is also shown as a notification.
        /// </summary>
        public void DisplayInfoAlert(string text, bool notify)
        {
            // A random id keeps info texts from colliding with server alert keys.
            var alert = new TextAlert { Id = Alert.GenerateRandomId(), Text = text };
            AddAlert(alert);
            if (notify)
            {
                notificationService.ShowNotification(alert.Id.Value, alert.Subject, alert.Message);
            }
        }

        public void AddAlerts(IEnumerable<Alert> alerts)
        {
            // All upserts and removals happen in one Edit, so subscribers see a single change set.
            // AlertEqualityComparer leaves alerts that compare equal unchanged.
            Source.Edit(updater =>
            {
                foreach (var alert in alerts)
                {
                    updater.AddOrUpdate(alert, new AlertEqualityComparer());
                }
                
                // Example: the cache holds incoming alerts 1 and 2 plus outgoing alert 9, and the
                // list brings ids 2 and 3. Alert 1 is removed, 2 is updated, 3 is added and 9 is
                // kept.
                var alertIds = alerts.Select(a => a.Id).ToList();

                // Delete all non-local alerts which are no longer relevant
                updater.Remove(updater.Items.Where(a => !(a is OutgoingAlarmAlert)).Where(a => !alertIds.Contains(a.Id)).ToList());
            });

            // Runs after the Edit because it works on Source directly.
            RemoveOldLocalAlerts();
        }

        /// <summary>
        /// Example: 23 outgoing alerts give deleteAlertsCount 3, so the three with the oldest
        /// Timestamp are removed. At 20 or fewer, nothing is removed. Other alert types are never
        /// counted or removed here.
        /// </summary>
        void RemoveOldLocalAlerts()
        {
            // delete specified amount of local alerts (starting with the oldest ones)
            var deleteAlertsCount = Source.Items.Where(a => a is OutgoingAlarmAlert).Count() - MAX_SAVED_LOCAL_ALERTS;
            if (deleteAlertsCount > 0)
            {
                var alertsToDelete = Source.Items.Where(a => a is OutgoingAlarmAlert).OrderBy(a => a.Timestamp).Take(deleteAlertsCount);
                Source.Remove(alertsToDelete);
            }
        }

        public void Clear()
        {
            Source.Clear();
        }

        public Alert Find(int id)
        {
            var optAlert = this.Source.Lookup(id);
            return optAlert.HasValue ? optAlert.Value : null;
        }

        /// <summary>
        /// Highest id among alerts that have one; LINQ's Max over int? returns null when no such
        /// alert exists.
        /// </summary>
        public int? LastAlertId()
        {
            return Source.Items.Where(a => a.Id.HasValue).Max(a => a.Id);
        }

        /// <summary>
        /// Static, so Save calls from every instance are serialized on the same lock.
        /// </summary>
        private static readonly object lockObj = new object();

        private void Save()
        {
            PrintAlert("Save alerts");
            lock (lockObj)
            {
                // Serializes a snapshot of the current items and replaces the whole stored JSON.
                var json = JsonConvert.SerializeObject(Source.Items);
                settings.Alerts = json;
            }
        }

        /// <summary>
        /// Only "alert" and "ResponderAccepted" are handled; other message types do nothing.
        /// </summary>
        public async Task OnMessage(string type, JObject json, NotificationPresentationOptions notificationPresentationOptions)
        {
            if (type == "alert")
            {
                // The alert sits under the "alert" key of the payload and goes through AddAlert,
                // so a known id is not replaced.
                var alert = json["alert"].ToObject<Alert>();
                this.AddAlert(alert);

                // A notification is shown if any one of the Alert, Badge, List or Banner flags is
                // set; its id reuses the alert id.
                if (notificationPresentationOptions.HasFlag(NotificationPresentationOptions.Alert) || notificationPresentationOptions.HasFlag(NotificationPresentationOptions.Badge) || notificationPresentationOptions.HasFlag(NotificationPresentationOptions.List) || notificationPresentationOptions.HasFlag(NotificationPresentationOptions.Banner))
                {
                   this.notificationService.ShowNotification(
                        alert.Id.Value,
                        alert.Subject,
                        alert.Message);
                }

                // Show lockscreen if no alarm is started by the user
                if (!_userAlarm.Value.IsInAlarm)
                {
                    // The lock screen appears only for an active incoming alarm whose subject is
                    // someone other than the logged-in user, and only while the user has no alarm
                    // of their own running.
                    if (alert is IncomingAlarmAlert incomingAlarm && incomingAlarm.State == AlarmState.Active && incomingAlarm.SubjectId != _userSession.Value.UserId)
                    {
                        // lockScreen is an optional constructor argument, so this call is skipped
                        // when no lock screen was supplied.
                        lockScreen?.ShowLockScreen(alert.Id.Value);
                    }
                }


                {
                    // Sound needs both the Sound flag and a sound name. Sender mode is used when
                    // the incoming alarm's subject is this user (settings.UserId); every other
                    // case uses Receiver mode. Either way, any playing sound is stopped first.
                    if (notificationPresentationOptions.HasFlag(NotificationPresentationOptions.Sound) && alert.Sound != null)
                    {
                        if (alert is IncomingAlarmAlert && settings.UserId == alert.SubjectId)
                        {
                            Logger.D(TAG, "PlaySound start: " + alert.Sound);
                            PlaySound(alert.Sound, NotificationMode.Mode.Sender, true);
                        }
                        else
                        {
                            Logger.D(TAG, "PlaySound start: " + alert.Sound);
                            PlaySound(alert.Sound, NotificationMode.Mode.Receiver, true);
                        }
                    }
                }
            }

            // Handle responder's confirmation for the recipient (= the user with dispatcher functionality)
            if (type == "ResponderAccepted")
            {
                // Here the whole payload is the alert, and it is not added to the cache.
                Alert alert = json.ToObject<Alert>();

                if (notificationPresentationOptions.HasFlag(NotificationPresentationOptions.Alert) || notificationPresentationOptions.HasFlag(NotificationPresentationOptions.Badge) || notificationPresentationOptions.HasFlag(NotificationPresentationOptions.List) || notificationPresentationOptions.HasFlag(NotificationPresentationOptions.Banner))
                {
                    // A fresh random id is used, so this notification does not replace one shown
                    // under the alert's own id.
                    notificationService.ShowNotification(
                        Alert.GenerateRandomId(),
                        alert.Subject,
                        alert.Message);
                }

                if (notificationPresentationOptions.HasFlag(NotificationPresentationOptions.Sound) && alert.Sound != null)
                {
                    Logger.D(TAG, "PlaySound start: " + alert.Sound);
                    PlaySound(alert.Sound, NotificationMode.Mode.Receiver, true);
                }
            }
        }

        /// <summary>
        /// Changes the passed instance in place, then calls AddOrUpdate to publish it as an update,
        /// which also triggers the throttled save. Null alerts, alerts without an id and unchanged
        /// statuses are skipped.
        /// </summary>
        public void SetAlertStatus(OutgoingAlarmAlert alert, OutgoingAlertStatus status)
        {
            if (alert != null)
            {
                if (alert.Id.HasValue
                    && alert.OutgoingStatus != status)
                {
                    alert.OutgoingStatus = status;
                    this.Source.AddOrUpdate(alert);
                }
            }
        }

        /// <summary>
        /// Same pattern as SetAlertStatus, applied to the alarm state.
        /// </summary>
        public void SetAlertAlarmStatus(OutgoingAlarmAlert alert, AlarmState state)
        {
            if (alert != null)
            {
                if (alert.Id.HasValue
                    && alert.State != state)
                {
                    alert.State = state;
                    this.Source.AddOrUpdate(alert);
                }
            }
        }

        /// <summary>
        /// Cancel stops the current sound, and the 500 ms delay runs on the new token. If another
        /// PlaySound cancels during that delay, this call ends with TaskCanceledException, so only
        /// the latest sound plays.
        /// </summary>
        public async Task PlaySound(string sound, NotificationMode.Mode mode, bool stopCurrentlyPlaying)
        {
            if (stopCurrentlyPlaying)
            {
                this.Cancel();
                await Task.Delay(TimeSpan.FromMilliseconds(500), _cts.Token);
            }
            await this.soundPlayer.PlaySound(sound, mode, _cts.Token);
        }

        public void Cancel()
        {
            // Cancels before disposing so any running playback or delay sees the cancellation.
            _cts?.Cancel();
            _cts?.Dispose();
            _cts = new CancellationTokenSource();
        }

        public void Dispose()
        {
            // Leaves _cts null; a later Cancel creates a new source.
            _cts?.Dispose();
            _cts = null;
        }
    }
}
