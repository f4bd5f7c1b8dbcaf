/*
 * Keeps a persisted queue of server updates that could not be delivered yet, and retries them in
 * the background. The updates are alarms, alarm responses, push acknowledgements, setting changes,
 * places, link-guard records, a device token and a logout. The Add... methods give each message a
 * fresh id and pass it to AddMessage, which merges or replaces earlier entries of the same kind,
 * trims old acks and writes the whole cache as JSON into settings through Save. The constructor
 * reloads that JSON, registers for incoming messages so each one is acknowledged, and starts a
 * retry timer while the cache is non-empty. Each tick runs SendBufferMessages, which sends
 * messages in type order and stops at the first failure. A static flag shared with
 * AddLinkGuardToMessageBuffer keeps link-guard trimming away from the queue while a batch upload
 * is running.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using SmartApp.Common;
using SmartApp.Model;
using SmartApp.Model.Alert;
using SmartApp.Model.BufferMessage;
using SmartApp.Model.Enum;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DynamicData;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using static SmartApp.Common.Messages;
using System.Threading;
using System.Threading.Tasks;

namespace SmartApp.State
{
	/// <summary>
	/// Implements IMessageListener so that Messages calls OnMessage for every incoming message once
	/// the constructor has registered this instance.
	/// </summary>
	public class MessageBuffer : IMessageListener
	{
		/// <summary>
		/// Cap on buffered acknowledgements, enforced by RemoveOldMessages. With 53 acks buffered,
		/// the 3 with the oldest AddedTimestamp are dropped.
		/// </summary>
		const int MAX_SAVED_ACK_MESSAGES = 50;
		const int MAX_SAVED_LINKGUARD_MESSAGES = 300;
		/// <summary>
		/// Link guards are uploaded in chunks of at most this many, and AddLinkGuardToMessageBuffer
		/// trims the queue below this size. For example, 600 queued entries go up as batches of
		/// 250, 250 and 100, with StillToBeSynced set to 350, 100 and 0.
		/// </summary>
		const int MAX_LINKGUARD_BATCH_SIZE = 250;
		/// <summary>
		/// Static, so Save calls from any instance are serialized while the cache is turned into
		/// JSON; no other method takes this lock.
		/// </summary>
		static readonly object lockObj = new object();
		/// <summary>
		/// Keyed by message Id, falling back to the hash code when Id is null. AddMessage reads
		/// Id.Value, so messages passed there must already carry an id. Every change here drives
		/// the observables below.
		/// </summary>
		protected SourceCache<BufferMessage, int> Source = new SourceCache<BufferMessage, int>(message => message.Id ?? message.GetHashCode());
		/// <summary>
		/// Holds the BufferMessages JSON string that the constructor reads and Save overwrites.
		/// </summary>
		readonly Settings _settings;
		readonly UserSession _userSession;
		readonly API _api;
		readonly Alerts _alerts;
		/// <summary>
		/// The Lazy wrappers defer resolving these services. _userAlarm and _incomingAlarms are
		/// resolved right away in the constructor for the retry timer; the others are only touched
		/// when an alarm or a rejected setting is handled in SendBufferMessages.
		/// </summary>
		readonly Lazy<UserAlarm> _userAlarm;
		readonly Lazy<IncomingAlarms> _incomingAlarms;
		readonly Lazy<UserSettings> _userSettings;
		readonly Lazy<NotificationProfile> _notificationProfile;
		readonly Lazy<NotificationProfileSending> _notificationProfileSending;
		readonly Lazy<PreAlarmManual> _preAlarmManual;
		readonly Lazy<PreAlarmManDown> _preAlarmManDown;
		/// <summary>
		/// Source of the timestamps for AddedTimestamp and LastSendAttemptTimestamp in most
		/// branches.
		/// </summary>
		readonly Clock _clock;
		readonly Messages _messages;

		/// <summary>
		/// StartWithEmpty makes a subscriber get false at once even when the cache never changes.
		/// DistinctUntilChanged emits only when the buffer flips between empty and non-empty, so
		/// the retry timer is rebuilt only on those flips and not on every add or remove.
		/// </summary>
		public IObservable<bool> IsContainingMessages() => Source.Connect()
			.StartWithEmpty()
			.ToCollection()
			.Select(m => m.Any())
			.DistinctUntilChanged();
		/// <summary>
		/// Same pattern as IsContainingMessages, but it is true only while at least one message of
		/// type Settings is buffered.
		/// </summary>
		public IObservable<bool> IsContainingSettings() => Source.Connect()
			.StartWithEmpty()
			.ToCollection()
			.Select(m => m.Any(mes => mes.MessageType == EMessageType.Settings))
			.DistinctUntilChanged();

		/// <summary>
		/// Returns the number of entries in the first link-guard message, or 0 when there is none.
		/// AddLinkGuardToMessageBuffer keeps a single such message, so this is the whole pending
		/// link-guard count.
		/// </summary>
		public int LinkGuardMessagesCount() => ((LinkGuardBufferMessage)Source.Items.Where(m => m.MessageType == EMessageType.LinkGuard).Cast<LinkGuardBufferMessage>().FirstOrDefault())?.LinkGuards.Count() ?? 0;

		/// <summary>
		/// Synchronous snapshot of the same condition that IsContainingSettings publishes.
		/// </summary>
		public bool IsContainingAnySettings() => Source.Items.Where(m => m.MessageType == EMessageType.Settings).Count() > 0;

		/// <summary>
		/// Synchronous snapshot of the same condition that IsContainingMessages publishes.
		/// </summary>
		public bool IsContainingAnyMessages() => Source.Items.Count() > 0;

		public MessageBuffer(
			Settings settings,
			UserSession userSession,
			API api,
			Alerts alerts,
			Lazy<UserAlarm> userAlarm,
			Lazy<IncomingAlarms> incomingAlarms,
			Lazy<UserSettings> userSettings,
			Lazy<NotificationProfile> notificationProfile,
			Lazy<NotificationProfileSending> notificationProfileSending,
			Lazy<PreAlarmManual> preAlarmManual,
			Lazy<PreAlarmManDown> preAlarmManDown,
			Clock clock,
			Messages messages)
		{
			_settings = settings;
			_userSession = userSession;
			_api = api;
			_alerts = alerts;
			_userAlarm = userAlarm;
			_incomingAlarms = incomingAlarms;
			_userSettings = userSettings;
			_notificationProfile = notificationProfile;
			_notificationProfileSending = notificationProfileSending;
			_preAlarmManual = preAlarmManual;
			_preAlarmManDown = preAlarmManDown;
			_clock = clock;
			_messages = messages;
			// Registration means every incoming message reaches OnMessage and gets acknowledged,
			// or has its ack buffered.
			_messages.AddSubscriber(this);

			// Restores what Save wrote in an earlier run, so undelivered messages survive a
			// restart; the null check covers stored JSON that deserializes to nothing.
			var bufferMessages = JsonConvert.DeserializeObject<List<BufferMessage>>(_settings.BufferMessages);
			if (bufferMessages != null)
			{
				// Loaded directly into Source, bypassing AddMessage, so restored entries keep
				// their ids and timestamps and no merging or trimming happens.
				Source.AddOrUpdate(bufferMessages);
			}

			// Periodically try to send the buffered messages while the buffer is not empty
			IsContainingMessages().CombineLatest(_userAlarm.Value.IsInAnyAlarm(), _incomingAlarms.Value.IsActiveResponder(), (isContainingMessages, isInAlarm, isActiveResponder) =>
				isContainingMessages ? (!isInAlarm && !isActiveResponder ?  Observable.Timer(DateTimeOffset.Now, TimeSpan.FromSeconds(60)) : Observable.Timer(DateTimeOffset.Now, TimeSpan.FromSeconds(10))) : Observable.Never<long>()
			).Switch().Subscribe(async (l) =>
			{
				await SendBufferMessages();
			});
		}

		/// <summary>
		/// Sends every buffered message in order. Each branch stamps LastSendAttemptTimestamp,
		/// calls the matching API and, on success, removes the message and continues. A network
		/// error keeps the message and ends the pass. A response error ends the pass too, first
		/// dropping the message if the status is 403 Forbidden or 412 Precondition Failed. Messages
		/// after the failing one wait for the next tick.
		/// </summary>
		async Task SendBufferMessages()
		{
			// Messages are ordered by the numeric MessageType value ascending, then newest
			// AddedTimestamp first within a type. All() returns a copy, so removing from Source
			// inside the loop does not disturb this enumeration.
			var allMessages = All().OrderBy(m => (int)m.MessageType).ThenByDescending(m => m.AddedTimestamp).ToList();
			foreach (var message in allMessages)
			{
				if (message is AlarmBufferMessage am)
				{
					try
					{
						// Holds the alarm as buffered, so that after UpdateAlarm succeeds its
						// flags show which steps (create, to-emergency, resolve) this call has
						// just delivered.
						var oldAlarm = am.Alarm;
						am.LastSendAttemptTimestamp = _clock.UtcNow;
						// Awaited before any flag is handled, so an exception here skips all the
						// bookkeeping below and leaves the message buffered or drops it according
						// to the catch blocks.
						var incomingAlarm = await _api.UpdateAlarm(am.Alarm);

						// Check if Alarm has not been sent and set to sent if response from server is 200.
						if (!oldAlarm.CreateSentToServer)
						{
							// A create that happened on the client but was not confirmed: the
							// server's Id and VoipSession are copied onto the current alarm, but
							// only if it is the same alarm by UniqueAlarmIdentifier. Then the
							// outgoing alert recorded for the create is marked Succeeded.
							if (null != oldAlarm.ClientAlarmCreatedOn)
							{
								if (null != _userAlarm.Value.GetUserAlarm && _userAlarm.Value.GetUserAlarm.UniqueAlarmIdentifier == oldAlarm.UniqueAlarmIdentifier)
								{
									_userAlarm.Value.currentAlarm.Value.Id = incomingAlarm.Id;
									_userAlarm.Value.currentAlarm.Value.VoipSession = incomingAlarm.VoipSession;
									_userAlarm.Value.Save(_userAlarm.Value.currentAlarm.Value);
								}

								// A missing alert id becomes -1 for the lookup.
								OutgoingAlarmAlert alert = _alerts.Find(oldAlarm.CreateAlertId ?? -1) as OutgoingAlarmAlert;
								_alerts.SetAlertStatus(alert, OutgoingAlertStatus.Succeeded);
							}
						}
						// Check if ToEmergency has not been sent and set to sent if response from server is 200.
						if (!oldAlarm.ToEmergencySentToServer)
						{
							// The same bookkeeping for the to-emergency step: the current alarm,
							// if it matches, is flagged ToEmergencySentToServer and saved.
							if (null != oldAlarm.ClientAlarmToEmergencyOn)
							{
								if (null != _userAlarm.Value.GetUserAlarm && _userAlarm.Value.GetUserAlarm.UniqueAlarmIdentifier == oldAlarm.UniqueAlarmIdentifier)
								{
									_userAlarm.Value.currentAlarm.Value.ToEmergencySentToServer = true;
									_userAlarm.Value.Save(_userAlarm.Value.currentAlarm.Value);
								}

								OutgoingAlarmAlert alert = _alerts.Find(oldAlarm.ToEmergencyAlertId ?? -1) as OutgoingAlarmAlert;
								_alerts.SetAlertStatus(alert, OutgoingAlertStatus.Succeeded);
							}
						}
						// Check if ClientResolved has not been sent and set to sent if response from server is 200.
						if (!oldAlarm.ResolveSentToServer)
						{
							// The same bookkeeping for the resolve step: the current alarm, if it
							// matches, is flagged ResolveSentToServer and saved.
							if (null != oldAlarm.ClientResolvedOn)
							{
								if (null != _userAlarm.Value.GetUserAlarm && _userAlarm.Value.GetUserAlarm.UniqueAlarmIdentifier == oldAlarm.UniqueAlarmIdentifier)
								{
									_userAlarm.Value.currentAlarm.Value.ResolveSentToServer = true;
									_userAlarm.Value.Save(_userAlarm.Value.currentAlarm.Value);
								}

								OutgoingAlarmAlert alert = _alerts.Find(oldAlarm.ResolveAlertId ?? -1) as OutgoingAlarmAlert;
								_alerts.SetAlertStatus(alert, OutgoingAlertStatus.Succeeded);
							}
						}

						// Removed only after every pending step has been settled, so a failure in
						// the bookkeeping above keeps the alarm for another attempt.
						Source.Remove(am);
						continue;
					}
					catch (ApiNetworkException ex)
					{
						// A network failure keeps the message and ends the pass; the timer retries
						// later.
						Utility.Utility.ShowApiError(ex);
						break;
					}
					catch (ApiResponseException ex)
					{
						// 403 and 412 drop the message so it is not sent again. Any other status
						// keeps it. In both cases the pass stops here.
						if (ex.StatusCode == HttpStatusCode.Forbidden || ex.StatusCode == HttpStatusCode.PreconditionFailed)
						{
							Source.Remove(am);
						}

						Utility.Utility.ShowApiError(ex);
						break;
					}
				}
				// Alarm responses are sent as they are and removed on success, with no local
				// bookkeeping.
				if (message is AlarmResponseBufferMessage arm)
				{
					try
					{
						arm.LastSendAttemptTimestamp = _clock.UtcNow;
						await _api.UpdateAlarmResponse(arm.Response);
						Source.Remove(arm);
						continue;
					}
					catch (ApiNetworkException ex)
					{
						Utility.Utility.ShowApiError(ex);
						break;
					}
					catch (ApiResponseException ex)
					{
						if (ex.StatusCode == HttpStatusCode.Forbidden || ex.StatusCode == HttpStatusCode.PreconditionFailed)
						{
							Source.Remove(arm);
						}

						Utility.Utility.ShowApiError(ex);
						break;
					}
				}
				if (message is LinkGuardBufferMessage lg)
				{
					// Interlocked.Exchange acts as a non-blocking try-lock: it sets the flag to 1
					// and returns the old value, so 0 means this pass owns the queue. If another
					// pass holds it, this message is skipped without a break and the loop moves
					// on.
					if (Interlocked.Exchange(ref usingResource, 1) == 0)
					{
						try
						{
							lg.LastSendAttemptTimestamp = _clock.UtcNow;
							// Repeats until the queue is empty, so one pass can upload several
							// batches.
							while (lg.LinkGuards.Count() > 0)
							{
								var count = lg.LinkGuards.Count();
								// Batch size is min(count, 250); StillToBeSynced tells the server
								// how many entries stay queued after this batch.
								var removeRange = count > MAX_LINKGUARD_BATCH_SIZE ? MAX_LINKGUARD_BATCH_SIZE : count;
								var list = new LinkGuardBatch
								{
									LinkGuards = lg.LinkGuards.Take(removeRange).ToList(),
									StillToBeSynced = count - removeRange
								};
								// Entries are dequeued only after the server accepts the batch, so
								// a failure here leaves the queue whole for the next attempt.
								await _api.Updates(list);
								// remove the items from the queue
								while (lg.LinkGuards.Count() > 0 && removeRange > 0)
								{
									if (lg.LinkGuards.TryDequeue(out LinkGuard result))
									{
										removeRange--;
									}
								}
								// Republishes the shrunken queue after each batch, so
								// LinkGuardMessagesCount and the observables follow progress; the
								// cache is persisted only by the Save at the end of the pass.
								Source.AddOrUpdate(lg);
							}
							// Reached only when every batch has succeeded.
							Source.Remove(lg);
							continue;
						}
						catch (ApiNetworkException ex)
						{
							Utility.Utility.ShowApiError(ex);
							break;
						}
						catch (ApiResponseException ex)
						{
							if (ex.StatusCode == HttpStatusCode.Forbidden || ex.StatusCode == HttpStatusCode.PreconditionFailed)
							{
								Source.Remove(lg);
							}

							Utility.Utility.ShowApiError(ex);
							break;
						}
						finally
						{
							// Releases the flag on success, break and any exception alike, so
							// trimming and later uploads are not locked out.
							Interlocked.Exchange(ref usingResource, 0);
						}
					}
				}
				if (message is AckBufferMessage ack)
				{
					try
					{
						ack.LastSendAttemptTimestamp = _clock.UtcNow;
						await _api.AckServerMessage(ack.PushNotificationAck);
						Source.Remove(ack);
						continue;
					}
					catch (ApiNetworkException ex)
					{
						Utility.Utility.ShowApiError(ex);
						break;
					}
					catch (ApiResponseException ex)
					{
						if (ex.StatusCode == HttpStatusCode.Forbidden || ex.StatusCode == HttpStatusCode.PreconditionFailed)
						{
							Source.Remove(ack);
						}

						Utility.Utility.ShowApiError(ex);
						break;
					}
				}
				// Setting messages catch response errors first. A 412 undoes the local change by
				// passing the value that was sent to SetMandownToPrevious, then drops the message.
				if (message is ManDownSettingsBufferMessage manDownBufferMessage)
				{
					try
					{
						manDownBufferMessage.LastSendAttemptTimestamp = _clock.UtcNow;
						await _api.UpdateManDownSetting(manDownBufferMessage.IsEnabled);
						Source.Remove(manDownBufferMessage);
						continue;
					}
					catch (ApiResponseException ex)
					{
						if (ex.StatusCode == HttpStatusCode.PreconditionFailed)
						{
							// Runs before the removal, so the local setting is rolled back even
							// though the buffered change is discarded.
							_userSettings.Value.SetMandownToPrevious(manDownBufferMessage.IsEnabled);
							Source.Remove(manDownBufferMessage);
						}
						else if (ex.StatusCode == HttpStatusCode.Forbidden || ex.StatusCode == HttpStatusCode.PreconditionFailed)
						{
							Source.Remove(manDownBufferMessage);
						}

						Utility.Utility.ShowApiError(ex);
						break;
					}
					catch (ApiNetworkException ex)
					{
						Utility.Utility.ShowApiError(ex);
						break;
					}
				}
				// Same handling as the man-down setting: a 412 rolls back the show-location value
				// that was sent.
				if (message is ShowLocationSettingsBufferMessage showLocationBufferMessage)
				{
					try
					{
						showLocationBufferMessage.LastSendAttemptTimestamp = _clock.UtcNow;
						await _api.UpdateShowLocationSetting(showLocationBufferMessage.ShowLocation);
						Source.Remove(showLocationBufferMessage);
						continue;
					}
					catch (ApiResponseException ex)
					{
						if (ex.StatusCode == HttpStatusCode.PreconditionFailed)
						{
							_userSettings.Value.SetShowLocationToPrevious(showLocationBufferMessage.ShowLocation);
							Source.Remove(showLocationBufferMessage);
						}
						else if (ex.StatusCode == HttpStatusCode.Forbidden || ex.StatusCode == HttpStatusCode.PreconditionFailed)
						{
							Source.Remove(showLocationBufferMessage);
						}

						Utility.Utility.ShowApiError(ex);
						break;
					}
					catch (ApiNetworkException ex)
					{
						Utility.Utility.ShowApiError(ex);
						break;
					}
				}
				// A 412 switches the local suspended setting off, whatever value was sent, then
				// drops the message.
				if (message is SuspendedSettingsBufferMessage suspendedBufferMessage)
				{
					try
					{
						suspendedBufferMessage.LastSendAttemptTimestamp = _clock.UtcNow;
						await _api.UpdateSuspendedSetting(suspendedBufferMessage.IsSuspended);
						Source.Remove(suspendedBufferMessage);
						continue;
					}
					catch (ApiResponseException ex)
					{
						if (ex.StatusCode == HttpStatusCode.PreconditionFailed)
						{
							_userSettings.Value.SetSuspendedOff();
							Source.Remove(suspendedBufferMessage);
						}
						else if (ex.StatusCode == HttpStatusCode.Forbidden || ex.StatusCode == HttpStatusCode.PreconditionFailed)
						{
							Source.Remove(suspendedBufferMessage);
						}

						Utility.Utility.ShowApiError(ex);
						break;
					}
					catch (ApiNetworkException ex)
					{
						Utility.Utility.ShowApiError(ex);
						break;
					}
				}
				if (message is AbsentSettingsBufferMessage absentBufferMessage)
				{
					try
					{
						absentBufferMessage.LastSendAttemptTimestamp = _clock.UtcNow;
						Source.Remove(absentBufferMessage);
						continue;
					}
					catch (ApiResponseException ex)
					{
						if (ex.StatusCode == HttpStatusCode.PreconditionFailed)
						{
							_userSettings.Value.SetAbsentOff();
							Source.Remove(absentBufferMessage);
						}
						else if (ex.StatusCode == HttpStatusCode.Forbidden || ex.StatusCode == HttpStatusCode.PreconditionFailed)
						{
							Source.Remove(absentBufferMessage);
						}

						Utility.Utility.ShowApiError(ex);
						break;
					}
					catch (ApiNetworkException ex)
					{
						Utility.Utility.ShowApiError(ex);
						break;
					}
				}
				// The busy status has no local rollback; a 403 or 412 only drops the message.
				if (message is StatusSettingsBufferMessage statusBufferMessage)
				{
					try
					{
						statusBufferMessage.LastSendAttemptTimestamp = _clock.UtcNow;
						await _api.UpdateStatusSetting(statusBufferMessage.IsBusy);
						Source.Remove(statusBufferMessage);
						continue;
					}
					catch (ApiNetworkException ex)
					{
						Utility.Utility.ShowApiError(ex);
						break;
					}
					catch (ApiResponseException ex)
					{
						if (ex.StatusCode == HttpStatusCode.Forbidden || ex.StatusCode == HttpStatusCode.PreconditionFailed)
						{
							Source.Remove(statusBufferMessage);
						}
						Utility.Utility.ShowApiError(ex);
						break;
					}
				}
				// A 412 rolls the double-tap setting back using the value that was sent.
				if (message is DoubleTapSettingsBufferMessage doubleTapBufferMessage)
				{
					try
					{
						doubleTapBufferMessage.LastSendAttemptTimestamp = _clock.UtcNow;
						await _api.UpdateDoubleTapSetting(doubleTapBufferMessage.IsEnabled);
						Source.Remove(doubleTapBufferMessage);
						continue;
					}
					catch (ApiResponseException ex)
					{
						if (ex.StatusCode == HttpStatusCode.PreconditionFailed)
						{
							_userSettings.Value.SetDoubleTapToPrevious(doubleTapBufferMessage.IsEnabled);
							Source.Remove(doubleTapBufferMessage);
						}
						else if (ex.StatusCode == HttpStatusCode.Forbidden || ex.StatusCode == HttpStatusCode.PreconditionFailed)
						{
							Source.Remove(doubleTapBufferMessage);
						}

						Utility.Utility.ShowApiError(ex);
						break;
					}
					catch (ApiNetworkException ex)
					{
						Utility.Utility.ShowApiError(ex);
						break;
					}
				}
				// Unlike the boolean settings, the rollback uses the PreviousValue captured when
				// the change was buffered.
				if (message is ProfileReceivingSettingsBufferMessage profileReceivingBufferMessage)
				{
					try
					{
						profileReceivingBufferMessage.LastSendAttemptTimestamp = _clock.UtcNow;
						await _api.SetNotificationProfile(profileReceivingBufferMessage.NotificationProfile);
						Source.Remove(profileReceivingBufferMessage);
						continue;
					}
					catch (ApiResponseException ex)
					{
						if (ex.StatusCode == HttpStatusCode.PreconditionFailed)
						{
							_notificationProfile.Value.SetProfileToPrevious(profileReceivingBufferMessage.PreviousValue);
							Source.Remove(profileReceivingBufferMessage);
						}
						else if (ex.StatusCode == HttpStatusCode.Forbidden || ex.StatusCode == HttpStatusCode.PreconditionFailed)
						{
							Source.Remove(profileReceivingBufferMessage);
						}
						Utility.Utility.ShowApiError(ex);
						break;
					}
					catch (ApiNetworkException ex)
					{
						Utility.Utility.ShowApiError(ex);
						break;
					}
				}
				// Same pattern as the receiving profile, rolled back through
				// _notificationProfileSending.
				if (message is ProfileSendingSettingsBufferMessage profileSendingBufferMessage)
				{
					try
					{
						profileSendingBufferMessage.LastSendAttemptTimestamp = _clock.UtcNow;
						await _api.SetNotificationProfileSending(profileSendingBufferMessage.NotificationProfileSending);
						Source.Remove(profileSendingBufferMessage);
						continue;
					}
					catch (ApiResponseException ex)
					{
						if (ex.StatusCode == HttpStatusCode.PreconditionFailed)
						{
							_notificationProfileSending.Value.SetProfileToPrevious(profileSendingBufferMessage.PreviousValue);
							Source.Remove(profileSendingBufferMessage);
						}
						else if (ex.StatusCode == HttpStatusCode.Forbidden || ex.StatusCode == HttpStatusCode.PreconditionFailed)
						{
							Source.Remove(profileSendingBufferMessage);
						}
						Utility.Utility.ShowApiError(ex);
						break;
					}
					catch (ApiNetworkException ex)
					{
						Utility.Utility.ShowApiError(ex);
						break;
					}
				}
				// A 412 restores the manual pre-alarm value stored in PreviousValue.
				if (message is ManualPreAlarmSettingsBufferMessage manualPreAlarmBufferMessage)
				{
					try
					{
						manualPreAlarmBufferMessage.LastSendAttemptTimestamp = DateTimeOffset.UtcNow;
						await _api.SetManualPreAlarmStatus(manualPreAlarmBufferMessage.PreAlarmValue);
						Source.Remove(manualPreAlarmBufferMessage);
						continue;
					}
					catch (ApiResponseException ex)
					{
						if (ex.StatusCode == HttpStatusCode.PreconditionFailed)
						{
							_preAlarmManual.Value.SetValueToPrevious(manualPreAlarmBufferMessage.PreviousValue);
							Source.Remove(manualPreAlarmBufferMessage);
						}
						else if (ex.StatusCode == HttpStatusCode.Forbidden || ex.StatusCode == HttpStatusCode.PreconditionFailed)
						{
							Source.Remove(manualPreAlarmBufferMessage);
						}
						Utility.Utility.ShowApiError(ex);
						break;
					}
					catch (ApiNetworkException ex)
					{
						Utility.Utility.ShowApiError(ex);
						break;
					}
				}
				// A 412 restores the man-down pre-alarm timer stored in PreviousValue.
				if (message is ManDownPreAlarmSettingsBufferMessage manDownPreAlarmBufferMessage)
				{
					try
					{
						manDownPreAlarmBufferMessage.LastSendAttemptTimestamp = DateTimeOffset.UtcNow;
						await _api.SetManDownPreAlarmStatus(manDownPreAlarmBufferMessage.PreAlarmValue);
						Source.Remove(manDownPreAlarmBufferMessage);
						continue;
					}
					catch (ApiResponseException ex)
					{
						if (ex.StatusCode == HttpStatusCode.PreconditionFailed)
						{
							_preAlarmManDown.Value.SetValueToPrevious(manDownPreAlarmBufferMessage.PreviousValue);
							Source.Remove(manDownPreAlarmBufferMessage);
						}
						else if (ex.StatusCode == HttpStatusCode.Forbidden || ex.StatusCode == HttpStatusCode.PreconditionFailed)
						{
							Source.Remove(manDownPreAlarmBufferMessage);
						}
						Utility.Utility.ShowApiError(ex);
						break;
					}
					catch (ApiNetworkException ex)
					{
						Utility.Utility.ShowApiError(ex);
						break;
					}
				}
				// Places carry their own user id and coordinates; there is no local rollback on
				// rejection.
				if (message is PlacesBufferMessage placesBufferMessage)
				{
					try
					{
						placesBufferMessage.LastSendAttemptTimestamp = _clock.UtcNow;
						await _api.SetPlaceName(placesBufferMessage.UserId, placesBufferMessage.Latitude, placesBufferMessage.Longitude, placesBufferMessage.Name);
						Source.Remove(placesBufferMessage);
						continue;
					}
					catch (ApiNetworkException ex)
					{
						Utility.Utility.ShowApiError(ex);
						break;
					}
					catch (ApiResponseException ex)
					{
						if (ex.StatusCode == HttpStatusCode.Forbidden || ex.StatusCode == HttpStatusCode.PreconditionFailed)
						{
							Source.Remove(placesBufferMessage);
						}
						Utility.Utility.ShowApiError(ex);
						break;
					}
				}
				if (message is DeviceTokenBufferMessage deviceTokenBufferMessage)
				{
					try
					{
						deviceTokenBufferMessage.LastSendAttemptTimestamp = _clock.UtcNow;
						// The server answers the token update with data that is handed to the
						// session as its new JSON web token before the message is removed.
						var response = await _api.UpdateDeviceToken(deviceTokenBufferMessage.DeviceToken);
						_userSession.UpdateJsonWebToken(response);
						Source.Remove(deviceTokenBufferMessage);
						continue;
					}
					catch (ApiNetworkException ex)
					{
						Utility.Utility.ShowApiError(ex);
						break;
					}
					catch (ApiResponseException ex)
					{
						if (ex.StatusCode == HttpStatusCode.Forbidden || ex.StatusCode == HttpStatusCode.PreconditionFailed)
						{
							Source.Remove(deviceTokenBufferMessage);
						}
						Utility.Utility.ShowApiError(ex);
						break;
					}
					finally
					{
						// Runs after success, failure and the continue alike, so the API always
						// learns that this token attempt has ended.
						_api.UpdateDeviceTokenCompleted();
					}
				}
				// Logout marks the session as logged out only after the server call succeeds. With
				// no continue, the loop simply moves on to the next message.
				if (message is LogoutBufferMessage logoutBufferMessage)
				{
					try
					{
						logoutBufferMessage.LastSendAttemptTimestamp = _clock.UtcNow;
						await _api.Logout();
						_userSession.SetLogout();
						Source.Remove(logoutBufferMessage);
					}
					catch (ApiNetworkException ex)
					{
						Utility.Utility.ShowApiError(ex);
						break;
					}
					catch (ApiResponseException ex)
					{
						if (ex.StatusCode == HttpStatusCode.Forbidden || ex.StatusCode == HttpStatusCode.PreconditionFailed)
						{
							Source.Remove(logoutBufferMessage);
						}
						Utility.Utility.ShowApiError(ex);
						break;
					}
				}
			}

			// Persists removals and updated attempt timestamps, including when the loop ended
			// early on an error.
			Save();
		}

		/// <summary>
		/// Acknowledges a push at once and buffers the ack only if the call throws an ApiException.
		/// If the payload has no pushId, the indexer yields null and the method throws before
		/// anything is sent.
		/// </summary>
		public async Task SendOrAddAckToBuffer(JObject json)
		{
			var ack = new PushNotificationAck
			{
				Id = json["pushId"].ToObject<Guid>(),
				ClientReceivedPushNotificationOn = _clock.UtcNow
			};

			try
			{
				await _api.AckServerMessage(ack);
			}
			catch (ApiException ex)
			{
				// Buffered before the error is shown, so the ack is kept for retry whatever the
				// display does.
				AddAckToMessageBuffer(ack);
				Utility.Utility.ShowApiError(ex);
			}
		}

		/// <summary>
		/// Wraps an ack with a fresh random id; AddMessage then ignores it if an ack with the same
		/// push id is already buffered.
		/// </summary>
		void AddAckToMessageBuffer(PushNotificationAck ack)
		{
			var bufferMessage = new AckBufferMessage
			{
				Id = BufferMessage.GenerateRandomId(),
				PushNotificationAck = ack
			};
			AddMessage(bufferMessage);
		}

		/// <summary>
		/// Each setter wraps the value with a fresh random id, and AddMessage replaces any earlier
		/// buffered message of the same setting kind, so only the latest value is sent.
		/// </summary>
		public void AddManDownSettingToMessageBuffer(bool isEnabled)
		{
			var bufferMessage = new ManDownSettingsBufferMessage
			{
				Id = BufferMessage.GenerateRandomId(),
				IsEnabled = isEnabled
			};
			AddMessage(bufferMessage);
		}

		public void AddShowLocationSettingToMessageBuffer(bool showLocation)
		{
			var bufferMessage = new ShowLocationSettingsBufferMessage
			{
				Id = BufferMessage.GenerateRandomId(),
				ShowLocation = showLocation
			};
			AddMessage(bufferMessage);
		}

		public void AddSuspendedSettingToMessageBuffer(bool isSuspended)
		{
			var bufferMessage = new SuspendedSettingsBufferMessage
			{
				Id = BufferMessage.GenerateRandomId(),
				IsSuspended = isSuspended
			};
			AddMessage(bufferMessage);
		}

		public void AddAbsentSettingToMessageBuffer(bool isAbsent)
		{
			var bufferMessage = new AbsentSettingsBufferMessage
			{
				Id = BufferMessage.GenerateRandomId(),
				IsAbsent = isAbsent
			};
			AddMessage(bufferMessage);
		}

		public void AddStatusSettingToMessageBuffer(bool isBusy)
		{
			var bufferMessage = new StatusSettingsBufferMessage
			{
				Id = BufferMessage.GenerateRandomId(),
				IsBusy = isBusy
			};
			AddMessage(bufferMessage);
		}

		public void AddDoubleTapSettingToMessageBuffer(bool isEnabled)
		{
			var bufferMessage = new DoubleTapSettingsBufferMessage
			{
				Id = BufferMessage.GenerateRandomId(),
				IsEnabled = isEnabled
			};
			AddMessage(bufferMessage);
		}

		/// <summary>
		/// The previous profile is stored so that a 412 from the server can restore it in
		/// SendBufferMessages.
		/// </summary>
		public void AddNotificationProfileSettingToMessageBuffer(NotificationProfile.Profile profile, NotificationProfile.Profile previous)
		{
			var bufferMessage = new ProfileReceivingSettingsBufferMessage
			{
				Id = BufferMessage.GenerateRandomId(),
				NotificationProfile = profile,
				PreviousValue = previous
			};
			AddMessage(bufferMessage);
		}

		public void AddNotificationProfileSendingSettingToMessageBuffer(NotificationProfileSending.Profile profile, NotificationProfileSending.Profile previous)
		{
			var bufferMessage = new ProfileSendingSettingsBufferMessage
			{
				Id = BufferMessage.GenerateRandomId(),
				NotificationProfileSending = profile,
				PreviousValue = previous
			};
			AddMessage(bufferMessage);
		}

		/// <summary>
		/// Both the new and previous values travel with the message; only PreAlarmValue is sent.
		/// </summary>
		public void AddManualPreAlarmToMessageBuffer(EPreAlarmValue value, EPreAlarmValue previousValue)
		{
			var bufferMessage = new ManualPreAlarmSettingsBufferMessage
			{
				Id = BufferMessage.GenerateRandomId(),
				PreAlarmValue = value,
				PreviousValue = previousValue
			};
			AddMessage(bufferMessage);
		}

		public void AddManDownPreAlarmToMessageBuffer(ENoMovementPreAlarmTimer value, ENoMovementPreAlarmTimer previousValue)
		{
			var bufferMessage = new ManDownPreAlarmSettingsBufferMessage
			{
				Id = BufferMessage.GenerateRandomId(),
				PreAlarmValue = value,
				PreviousValue = previousValue
			};
			AddMessage(bufferMessage);
		}

		/// <summary>
		/// AddMessage merges this into an existing alarm message with the same
		/// UniqueAlarmIdentifier instead of queuing a second one.
		/// </summary>
		public void AddAlarmToMessageBuffer(OutgoingAlarm alarm)
		{
			var bufferMessage = new AlarmBufferMessage
			{
				Id = BufferMessage.GenerateRandomId(),
				Alarm = alarm
			};
			AddMessage(bufferMessage);
		}

		/// <summary>
		/// All link guards share one buffer message holding a queue. This bypasses AddMessage, so
		/// ack trimming does not run here, and it saves after every call.
		/// </summary>
		public void AddLinkGuardToMessageBuffer(LinkGuard linkGuard)
		{
			var bufferMessage = (Source.Items.Where(m => m.MessageType == EMessageType.LinkGuard).Cast<LinkGuardBufferMessage>().FirstOrDefault());
			if (bufferMessage != null)
			{
				bufferMessage.LinkGuards.Enqueue(linkGuard);

				// enforce the max size only if not synching
				if (Interlocked.Exchange(ref usingResource, 1) == 0)
				{
					while (bufferMessage.LinkGuards.Count() >= MAX_LINKGUARD_BATCH_SIZE)
					{
						bufferMessage.LinkGuards.TryDequeue(out LinkGuard result);
					}
					Interlocked.Exchange(ref usingResource, 0);
				}

				// Republishes the changed queue so observers see the new count.
				Source.AddOrUpdate(bufferMessage);
			}
			else 
			{ 
				// The first link guard creates the container. AddedTimestamp is set here because
				// AddMessage, which normally sets it, is bypassed.
				var lgBufferMessage = new LinkGuardBufferMessage
				{
					Id = BufferMessage.GenerateRandomId(),
					LinkGuards = new LinkguardList(),
					AddedTimestamp = _clock.UtcNow
				};

				lgBufferMessage.LinkGuards.Enqueue(linkGuard);

				Source.AddOrUpdate(lgBufferMessage);
			}
			Save(); // since this is really a critical item...
		}

		public void AddAlarmResponseToMessageBuffer(ResponderAlarmResponse response)
		{
			var bufferMessage = new AlarmResponseBufferMessage
			{
				Id = BufferMessage.GenerateRandomId(),
				Response = response
			};
			AddMessage(bufferMessage);
		}

		public void AddPlacesToMessageBuffer(Place place)
		{
			var bufferMessage = new PlacesBufferMessage
			{
				Id = BufferMessage.GenerateRandomId(),
				UserId = place.SubjectId,
				Latitude = place.Coordinates.Latitude,
				Longitude = place.Coordinates.Longitude,
				Name = place.Name
			};
			AddMessage(bufferMessage);
		}

		public void AddLogoutToMessageBuffer()
		{
			var bufferMessage = new LogoutBufferMessage
			{
				Id = BufferMessage.GenerateRandomId()
			};
			AddMessage(bufferMessage);
		}

		public void AddUpdateDeviceTokenToMessageBuffer(string deviceToken)
		{
			var bufferMessage = new DeviceTokenBufferMessage
			{
				Id = BufferMessage.GenerateRandomId(),
				DeviceToken = deviceToken
			};
			AddMessage(bufferMessage);
		}

		/// <summary>
		/// Central insert. A message whose id is already in the cache is ignored and nothing is
		/// saved. Otherwise each type decides whether to merge, replace or skip, and the method
		/// ends by trimming acks and saving. A null Id throws at the lookup.
		/// </summary>
		public void AddMessage(BufferMessage message)
		{
			if (!Source.Lookup(message.Id.Value).HasValue)
			{
				if (message is AlarmBufferMessage alarmBufferMessage)
				{
					// Alarms merge on UniqueAlarmIdentifier: the existing entry keeps its id and
					// AddedTimestamp, and only its Alarm is replaced. The timestamp set on the new
					// message matters only when it is stored as a new entry.
					var existingMessage = All().Where(m => m.MessageType == EMessageType.Alarm).Cast<AlarmBufferMessage>().Where(am => am.Alarm.UniqueAlarmIdentifier == alarmBufferMessage.Alarm.UniqueAlarmIdentifier).FirstOrDefault();
					alarmBufferMessage.AddedTimestamp = _clock.UtcNow;
					if (existingMessage != null)
					{
						existingMessage.Alarm = alarmBufferMessage.Alarm;
						Source.AddOrUpdate(existingMessage);
					}
					else
					{
						Source.AddOrUpdate(alarmBufferMessage);
					}
				}
				else if (message is AlarmResponseBufferMessage alarmResponseBufferMessage)
				{
					// Alarm responses merge the same way, keyed on Response.Id.
					var existingMessage = All().Where(m => m.MessageType == EMessageType.AlarmResponse).Cast<AlarmResponseBufferMessage>().Where(arm => arm.Response.Id == alarmResponseBufferMessage.Response.Id).FirstOrDefault();
					alarmResponseBufferMessage.AddedTimestamp = _clock.UtcNow;
					if (existingMessage != null)
					{
						existingMessage.Response = alarmResponseBufferMessage.Response;
						Source.AddOrUpdate(existingMessage);
					}
					else
					{
						Source.AddOrUpdate(alarmResponseBufferMessage);
					}
				}
				else if (message is AckBufferMessage ackBufferMessage)
				{
					// A duplicate ack for the same push id is dropped, but the trim and Save below
					// still run.
					var existingMessage = All().Where(m => m.MessageType == EMessageType.Ack).Cast<AckBufferMessage>().Where(am => am.PushNotificationAck.Id == ackBufferMessage.PushNotificationAck.Id).FirstOrDefault();
					if (existingMessage == null)
					{
						ackBufferMessage.AddedTimestamp = _clock.UtcNow;
						Source.AddOrUpdate(ackBufferMessage);
					}
				}
				else if (message is ManDownSettingsBufferMessage manDownBufferMessage)
				{
					// Each setting kind keeps at most one buffered message: the earlier one is
					// removed before the new one is stored, and the break relies on that
					// single-entry rule.
					var settings = All().Where(m => m.MessageType == EMessageType.Settings).Cast<SettingsBufferMessage>().ToList();
					foreach (var setting in settings)
					{
						if (setting is ManDownSettingsBufferMessage ms)
						{
							Source.Remove(ms);
							break;
						}
					}
					manDownBufferMessage.AddedTimestamp = _clock.UtcNow;
					Source.AddOrUpdate(manDownBufferMessage);
				}
				else if (message is ShowLocationSettingsBufferMessage showLocationBufferMessage)
				{
					var settings = All().Where(m => m.MessageType == EMessageType.Settings).Cast<SettingsBufferMessage>().ToList();
					foreach (var setting in settings)
					{
						if (setting is ShowLocationSettingsBufferMessage sls)
						{
							Source.Remove(sls);
							break;
						}
					}
					showLocationBufferMessage.AddedTimestamp = _clock.UtcNow;
					Source.AddOrUpdate(showLocationBufferMessage);
				}
				else if (message is SuspendedSettingsBufferMessage suspendedBufferMessage)
				{
					var settings = All().Where(m => m.MessageType == EMessageType.Settings).Cast<SettingsBufferMessage>().ToList();
					foreach (var setting in settings)
					{
						if (setting is SuspendedSettingsBufferMessage ss)
						{
							Source.Remove(ss);
							break;
						}
					}
					suspendedBufferMessage.AddedTimestamp = _clock.UtcNow;
					Source.AddOrUpdate(suspendedBufferMessage);
				}
				else if (message is AbsentSettingsBufferMessage absentBufferMessage)
				{
					var settings = All().Where(m => m.MessageType == EMessageType.Settings).Cast<SettingsBufferMessage>().ToList();
					foreach (var setting in settings)
					{
						if (setting is AbsentSettingsBufferMessage abs)
						{
							Source.Remove(abs);
							break;
						}
					}
					absentBufferMessage.AddedTimestamp = _clock.UtcNow;
					Source.AddOrUpdate(absentBufferMessage);
				}
				else if (message is StatusSettingsBufferMessage statusBufferMessage)
				{
					var settings = All().Where(m => m.MessageType == EMessageType.Settings).Cast<SettingsBufferMessage>().ToList();
					foreach (var setting in settings)
					{
						if (setting is StatusSettingsBufferMessage sts)
						{
							Source.Remove(sts);
							break;
						}
					}
					statusBufferMessage.AddedTimestamp = DateTimeOffset.UtcNow;
					Source.AddOrUpdate(statusBufferMessage);
				}
				else if (message is DoubleTapSettingsBufferMessage doubleTapBufferMessage)
				{
					var settings = All().Where(m => m.MessageType == EMessageType.Settings).Cast<SettingsBufferMessage>().ToList();
					foreach (var setting in settings)
					{
						if (setting is DoubleTapSettingsBufferMessage dt)
						{
							Source.Remove(dt);
							break;
						}
					}
					doubleTapBufferMessage.AddedTimestamp = _clock.UtcNow;
					Source.AddOrUpdate(doubleTapBufferMessage);
				}
				else if (message is ProfileReceivingSettingsBufferMessage profileReceivingBufferMessage)
				{
					var settings = All().Where(m => m.MessageType == EMessageType.Settings).Cast<SettingsBufferMessage>().ToList();
					foreach (var setting in settings)
					{
						if (setting is ProfileReceivingSettingsBufferMessage pr)
						{
							Source.Remove(pr);
							break;
						}
					}
					profileReceivingBufferMessage.AddedTimestamp = _clock.UtcNow;
					Source.AddOrUpdate(profileReceivingBufferMessage);
				}
				else if (message is ProfileSendingSettingsBufferMessage profileSendingBufferMessage)
				{
					var settings = All().Where(m => m.MessageType == EMessageType.Settings).Cast<SettingsBufferMessage>().ToList();
					foreach (var setting in settings)
					{
						if (setting is ProfileSendingSettingsBufferMessage ps)
						{
							Source.Remove(ps);
							break;
						}
					}
					profileSendingBufferMessage.AddedTimestamp = _clock.UtcNow;
					Source.AddOrUpdate(profileSendingBufferMessage);
				}
				else if (message is ManualPreAlarmSettingsBufferMessage manualPreAlarmBufferMessage)
				{
					var settings = All().Where(m => m.MessageType == EMessageType.Settings).Cast<SettingsBufferMessage>().ToList();
					foreach (var setting in settings)
					{
						if (setting is ManualPreAlarmSettingsBufferMessage pa)
						{
							Source.Remove(pa);
							break;
						}
					}
					manualPreAlarmBufferMessage.AddedTimestamp = DateTimeOffset.UtcNow;
					Source.AddOrUpdate(manualPreAlarmBufferMessage);
				}
				else if (message is ManDownPreAlarmSettingsBufferMessage manDownPreAlarmBufferMessage)
				{
					var settings = All().Where(m => m.MessageType == EMessageType.Settings).Cast<SettingsBufferMessage>().ToList();
					foreach (var setting in settings)
					{
						if (setting is ManDownPreAlarmSettingsBufferMessage pa)
						{
							Source.Remove(pa);
							break;
						}
					}
					manDownPreAlarmBufferMessage.AddedTimestamp = DateTimeOffset.UtcNow;
					Source.AddOrUpdate(manDownPreAlarmBufferMessage);
				}
				else if (message is PlacesBufferMessage placesBufferMessage)
				{
					// A place replaces buffered places of the same user within 50 m. For example,
					// a point 30 m from an older entry (0.03 km < 0.05) removes it; one 80 m away
					// leaves it.
					var messages = All().Where(m => m.MessageType == EMessageType.Places).Cast<PlacesBufferMessage>().ToList();
					foreach (var imessage in messages)
					{
						if (placesBufferMessage.UserId == imessage.UserId)
						{
							var distance = Xamarin.Essentials.Location.CalculateDistance(imessage.Latitude, imessage.Longitude, placesBufferMessage.Latitude, placesBufferMessage.Longitude, Xamarin.Essentials.DistanceUnits.Kilometers);
							if (distance < 0.05)
							{
								Source.Remove(imessage);
							}
						}
					}
					placesBufferMessage.AddedTimestamp = _clock.UtcNow;
					Source.AddOrUpdate(placesBufferMessage);
				}
				else if (message is DeviceTokenBufferMessage deviceTokenBufferMessage)
				{
					// At most one device-token message is kept; the newest token replaces the
					// earlier one.
					var existingToken = All().Where(m => m.MessageType == EMessageType.DeviceToken).Cast<DeviceTokenBufferMessage>().FirstOrDefault();
					if (existingToken != null)
					{
						Source.Remove(existingToken);
					}
					deviceTokenBufferMessage.AddedTimestamp = _clock.UtcNow;
					Source.AddOrUpdate(deviceTokenBufferMessage);
				}
				else if (message is LogoutBufferMessage logoutBufferMessage)
				{
					// At most one logout message is kept.
					var existingLogout = All().Where(m => m.MessageType == EMessageType.Logout).Cast<LogoutBufferMessage>().FirstOrDefault();
					if (existingLogout != null)
					{
						Source.Remove(existingLogout);
					}
					logoutBufferMessage.AddedTimestamp = _clock.UtcNow;
					Source.AddOrUpdate(logoutBufferMessage);
				}

				// Remove the oldest messages if we have reached the maximum
				RemoveOldMessages();
				// Persists after every accepted add, including an ack duplicate that changed
				// nothing.
				Save();
			}
		}

		/// <summary>
		/// For Settings it removes at most one message of the given kind; a null settingsType
		/// removes nothing. For Places it removes every message of the same user within 50 m, so
		/// place must be non-null. Any other type only saves. Every path ends with Save.
		/// </summary>
		public void RemoveMessage(EMessageType messageType, ESettingsType? settingsType = null, Place place = null)
		{
			// Remove old settings
			if (messageType == EMessageType.Settings)
			{
				var settings = All().Where(m => m.MessageType == EMessageType.Settings).Cast<SettingsBufferMessage>().ToList();
				if (settingsType.HasValue)
				{
					switch (settingsType.Value)
					{
						case ESettingsType.ManDown:
							foreach (var setting in settings)
							{
								if (setting is ManDownSettingsBufferMessage ms)
								{
									Source.Remove(ms);
									break;
								}
							}
							break;
						case ESettingsType.ShowLocation:
							foreach (var setting in settings)
							{
								if (setting is ShowLocationSettingsBufferMessage sls)
								{
									Source.Remove(sls);
									break;
								}
							}
							break;
						case ESettingsType.Suspended:
							foreach (var setting in settings)
							{
								if (setting is SuspendedSettingsBufferMessage ss)
								{
									Source.Remove(ss);
									break;
								}
							}
							break;
						case ESettingsType.Absent:
							foreach (var setting in settings)
							{
								if (setting is AbsentSettingsBufferMessage abs)
								{
									Source.Remove(abs);
									break;
								}
							}
							break;
						case ESettingsType.Status:
							foreach (var setting in settings)
							{
								if (setting is StatusSettingsBufferMessage sss)
								{
									Source.Remove(sss);
									break;
								}
							}
							break;
						case ESettingsType.DoubleTap:
							foreach (var setting in settings)
							{
								if (setting is DoubleTapSettingsBufferMessage dt)
								{
									Source.Remove(dt);
									break;
								}
							}
							break;
						case ESettingsType.NotificationProfileReceiving:
							foreach (var setting in settings)
							{
								if (setting is ProfileReceivingSettingsBufferMessage pr)
								{
									Source.Remove(pr);
									break;
								}
							}
							break;
						case ESettingsType.NotificationProfileSending:
							foreach (var setting in settings)
							{
								if (setting is ProfileSendingSettingsBufferMessage ps)
								{
									Source.Remove(ps);
									break;
								}
							}
							break;
						case ESettingsType.ManualPreAlarm:
							foreach (var setting in settings)
							{
								if (setting is ManualPreAlarmSettingsBufferMessage pa)
								{
									Source.Remove(pa);
									break;
								}
							}
							break;
						case ESettingsType.ManDownPreAlarm:
							foreach (var setting in settings)
							{
								if (setting is ManDownPreAlarmSettingsBufferMessage pa)
								{
									Source.Remove(pa);
									break;
								}
							}
							break;
					}
				}
				Save();
				return;
			}

			if (messageType == EMessageType.Places)
			{
				var messages = All().Where(m => m.MessageType == EMessageType.Places).Cast<PlacesBufferMessage>().ToList();
				foreach (var message in messages)
				{
					// place is read without a null check, so callers must pass it for Places.
					if (place.SubjectId == message.UserId)
					{
						var distance = Xamarin.Essentials.Location.CalculateDistance(message.Latitude, message.Longitude, place.Coordinates.Latitude, place.Coordinates.Longitude, Xamarin.Essentials.DistanceUnits.Kilometers);
						if (distance < 0.05)
						{
							Source.Remove(message);
						}
					}
				}
				Save();
				return;
			}

			Save();
		}

		/// <summary>
		/// Only acks are capped here. The count above the cap picks how many of the oldest go: 51
		/// acks minus 50 removes 1.
		/// </summary>
		void RemoveOldMessages()
		{
			var ackMessagesCount = Source.Items.Where(a => a is AckBufferMessage).Count() - MAX_SAVED_ACK_MESSAGES; // keep x Ack messages
			if (ackMessagesCount > 0)
			{
				// Ordering by AddedTimestamp ascending makes Take pick the oldest acks first.
				Source.Remove(Source.Items.Where(a => a is AckBufferMessage).OrderBy(a => a.AddedTimestamp).Take(ackMessagesCount));
			}
		}

		/// <summary>
		/// Looks up by UniqueAlarmIdentifier, not by buffer id; it saves only if a matching alarm
		/// was found and removed.
		/// </summary>
		public void RemoveSentAlarmFromBuffer(Guid alarmId)
		{
			var alarm = All().Where(m => m.MessageType == EMessageType.Alarm).Cast<AlarmBufferMessage>().Where(am => am.Alarm.UniqueAlarmIdentifier == alarmId).FirstOrDefault();
			if (alarm != null)
			{
				Source.Remove(alarm);
				Save();
			}
		}

		/// <summary>
		/// Returns a copy, so callers can remove from the cache while iterating over the result.
		/// </summary>
		public IEnumerable<BufferMessage> All()
		{
			return Source.Items.ToList();
		}

		/// <summary>
		/// Removes every message and persists the empty cache, which the observables see as a flip
		/// to empty.
		/// </summary>
		public void Clear()
		{
			foreach (var message in Source.Items)
			{
				Source.Remove(message);
			}
			Save();
		}

		/// <summary>
		/// Writes the whole cache each time, not just the change, so the stored JSON always mirrors
		/// the current Source contents.
		/// </summary>
		public void Save()
		{
			lock (lockObj)
			{
				string json = JsonConvert.SerializeObject(Source.Items);
				_settings.BufferMessages = json;
			}
		}

		/// <summary>
		/// Every incoming message is acknowledged through its pushId, whatever its type; type and
		/// notificationPresentationOptions are not used here.
		/// </summary>
		public async Task OnMessage(string type, JObject json, NotificationPresentationOptions notificationPresentationOptions)
		{
			await SendOrAddAckToBuffer(json);
		}

		/// <summary>
		/// Static, so one flag is shared by all instances. It is 1 while SendBufferMessages uploads
		/// link guards or AddLinkGuardToMessageBuffer trims them. Callers that find it taken skip
		/// their work instead of waiting.
		/// </summary>
		static int usingResource = 0;

	}
}
