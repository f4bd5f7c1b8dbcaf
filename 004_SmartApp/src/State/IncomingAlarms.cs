/*
 * Holds the alarms the user receives, keyed by alarm id, restored from settings at start and
 * refreshed from the API while a user is signed in. Two timers split the polling: accepted alarms
 * and the one picked through UpdateAlarmFrequently are polled every 10 s, all others every 60 s,
 * and each run ends in Save. A published 2 s loop, started by UpdateAlarmFrequently with indoor
 * set, refetches the picked alarm until it gains a beacon code. Each fetch goes through
 * SaveIncomingAlarmById into AddOrUpdate, which drops resolved alarms from the cache.
 */
using System;
using System.Linq;
using DynamicData;
using DynamicData.Kernel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SmartApp.Common;
using SmartApp.Model;
using SmartApp.Utility;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Reactive.Subjects;
using JsonIncomingAlarm = SmartApp.Model.JSON.IncomingAlarm;

namespace SmartApp.State
{
	public class IncomingAlarms : AbstractCollectionState<IncomingAlarm, JsonIncomingAlarm, long>
	{
		private static readonly object lockObj = new object();

		private readonly Settings settings;
		private readonly API api;

		/// <summary>
		/// Id of the alarm moved from the 60 s poll to the 10 s poll; the two timer filters below
		/// are exact complements, so each alarm is polled by exactly one timer.
		/// </summary>
		private long? frequentlyUpdatedAlarm;

		private IConnectableObservable<long> indoorUpdate;
		private IDisposable indoorUpdateDisposable;

		public IncomingAlarms( Settings settings, UserSession userSession, API api )
		{
			this.settings = settings;
			this.api = api;

			var jAlarms = JsonConvert.DeserializeObject<System.Collections.Generic.List<IncomingAlarm>>( settings.Alarms );
			Source.AddOrUpdate( (System.Collections.Generic.IEnumerable<IncomingAlarm>) jAlarms );

			// Shared across sign-in events: each event first disposes the previous timers, so
			// signing out stops polling and repeated sign-ins never leave two sets running.
			CompositeDisposable disposables = null;

			userSession.IsSignedInEvents().Subscribe( isSignedIn =>
			{
				disposables?.Dispose();
				if( isSignedIn )
				{
					disposables = new CompositeDisposable();

					// poll all alarms every 60s with default update rate
					Observable.Interval( TimeSpan.FromSeconds( 60 ) ).Subscribe( async l =>
					{
						foreach( var alarm in All().Where( a => a.Response != IncomingAlarm.AlarmResponse.Accepted && a.Id != frequentlyUpdatedAlarm ) )
						{
							await SaveIncomingAlarmById( alarm.Id );
						}

						Save();
					} ).DisposeWith( disposables );

					// poll accepted alarms every 10s
					Observable.Interval( TimeSpan.FromSeconds( 10 ) ).Subscribe( async l =>
					{
						foreach( var alarm in All().Where( a => a.Response == IncomingAlarm.AlarmResponse.Accepted || a.Id == frequentlyUpdatedAlarm ) )
						{
							await SaveIncomingAlarmById( alarm.Id );
						}

						Save();
					} ).DisposeWith( disposables );

					// Not added to disposables and not connected here; the fetching happens in Do,
					// so Connect in UpdateAlarmFrequently alone drives it. Ticks count 0, 1, 2…
					// every 2 s, and TakeUntil ends it at tick 10 (about 22 s) or as soon as the
					// alarm has a beacon code.
					indoorUpdate = Observable.Interval( TimeSpan.FromSeconds( 2 ) ).Do( async l =>
							{
								foreach( var alarm in All().Where( a => a.Id == frequentlyUpdatedAlarm && a.Actor.Location?.Drateza?.BeaconCode == null ) )
								{
									await SaveIncomingAlarmById( alarm.Id );
								}
							} )
						.TakeUntil( l => l > 9 || All().Where( a => a.Id == frequentlyUpdatedAlarm && a.Actor.Location?.Drateza?.BeaconCode != null ).Count() > 0 )
						.OnSubscribe( () => Logger.D( "INCOMINGALARMS", "Update started" ) )
						.OnDispose( () => Logger.D( "INCOMINGALARMS", "Update stopped" ) )
						.Publish();
				}
			} );
		}

		/// <summary>
		/// indoorUpdate is assigned only after a sign-in event; each call with indoor true disposes
		/// the previous connection and connects again, restarting the tick count at 0.
		/// </summary>
		public void UpdateAlarmFrequently( long? alarmId, bool? indoor = null )
		{
			frequentlyUpdatedAlarm = alarmId;

			if( alarmId != null && indoor == true )
			{
				indoorUpdateDisposable?.Dispose();
				indoorUpdateDisposable = indoorUpdate.Connect();
			}
		}

		public Model.Alarm FindAlarm( long id )
		{
			var optional = Source.Lookup( id );

			return optional.HasValue ? optional.Value : null;
		}

		public IObservable<Alarm> ActiveAlarmForUser( User user )
		{
			// StartWithEmpty makes this emit null at once when the user has no unresolved alarm;
			// otherwise it emits the first match, re-evaluated when an alarm's State changes.
			return Items.AutoRefresh( alarm => alarm.State ).Filter( alarm => alarm.Actor.Id == user.Id )
				.Filter( alarm => alarm.State != Alarm.AlarmState.Resolved )
				.StartWithEmpty()
				.ToCollection()
				.Select( alarms =>
				{
					if( alarms.Count == 0 )
					{
						return null;
					}

					return alarms.First();
				} );
		}

		public IObservable<bool> IsActiveResponder()
		{
			// StartWithIfEmpty gives an empty cache an initial false; afterwards this emits true
			// while any alarm's response is Accepted.
			return Items.StartWithIfEmpty().AutoRefresh( alarm => alarm.Response ).AnyItem( alarm =>
				alarm.Response == IncomingAlarm.AlarmResponse.Accepted
			).DistinctUntilChanged();
		}

		public override void OnItemRemoved( IncomingAlarm item )
		{
			item.State = Alarm.AlarmState.Resolved;
		}

		public override void AddOrUpdate( JsonIncomingAlarm json, UpdateTrigger trigger )
		{
			// The update is stored before the state check, so an alarm arriving already Resolved
			// is added and then removed again, leaving nothing behind.
			base.AddOrUpdate( json, trigger );

			if( json.State == Alarm.AlarmState.Resolved )
			{
				Source.Remove( json.Id );
			}
		}

		public IncomingAlarm GetActiveAlarmForUser( User user )
		{
			return All().FirstOrDefault( a => a.Actor.Id == user.Id && a.State != Alarm.AlarmState.Resolved );
		}

		protected override void Save()
		{
			lock( lockObj )
			{
				settings.Alarms = JsonConvert.SerializeObject( Source.Items.Where( alarm => alarm.State != Alarm.AlarmState.Resolved ) );
			}
		}

		public async Task SaveIncomingAlarmById( long alarmId )
		{
			try
			{
				JToken response = await api.GetAlarm( alarmId );

				var incomingAlarm = response.ToObject<JsonIncomingAlarm>();
				incomingAlarm.Responders.Add( incomingAlarm.Actor );
				AddOrUpdate( incomingAlarm, UpdateTrigger.LiveUpdate );
			}
			catch(ApiResponseException e)
			{
				// A 412 reply removes the alarm locally; the error is shown in either case, and
				// saving is left to the polling loops.
				if( e.StatusCode == System.Net.HttpStatusCode.PreconditionFailed )
				{
					Source.Remove( alarmId );
				}

				e.ShowApiError();
			}
			catch(ApiNetworkException e)
			{
				e.ShowApiError();
			}
		}

		public async Task<IncomingAlarm> ExtraUpdateForAlarm(long activeAlarmId)
		{
			await SaveIncomingAlarmById(activeAlarmId);
			return Find(activeAlarmId);
		}

		public void SaveIncomingAlarm( JsonIncomingAlarm incomingAlarm )
		{
			incomingAlarm.Responders.Add( incomingAlarm.Actor );
			AddOrUpdate( incomingAlarm, UpdateTrigger.LiveUpdate );
		}

		public IncomingAlarm ExtraUpdateForFullAlarm( JsonIncomingAlarm incomingAlarm )
		{
			this.SaveIncomingAlarm(incomingAlarm);
			return Find(incomingAlarm.Id);
		}
	}
}
