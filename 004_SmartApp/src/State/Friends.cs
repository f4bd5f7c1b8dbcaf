/*
 * Keeps the friend list as a DynamicData cache keyed by int. It is loaded from the JSON string in
 * settings when constructed and written back there on Save. HasFriends and Users expose the cache
 * as streams, while CurrentlyHasFriends reads its count once.
 */
using DynamicData;
using Newtonsoft.Json;
using SmartApp.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using JsonUser = SmartApp.Model.JSON.User;
using User = SmartApp.Model.User;

namespace SmartApp.State
{
	public class Friends : AbstractCollectionState<User, JsonUser, int>
	{
		/// <summary>
		/// Static, so writes to settings.Friends from every instance share this one lock.
		/// </summary>
		private static readonly Object lockObj = new object();

		private readonly Settings settings;

		public bool ShouldGetFriends;

		public Friends( Settings settings )
		{
			this.settings = settings;

			var jUsers = JsonConvert.DeserializeObject<List<JsonUser>>( settings.Friends );
			UpdateFull( jUsers, UpdateTrigger.Settings );
		}

		protected override void Save()
		{
			lock( lockObj )
			{
				settings.Friends = JsonConvert.SerializeObject( Source.Items.Select( user => user.ToJson() ) );
			}
		}

		public IObservable<bool> HasFriends => Source.CountChanged.Select( count =>
			count > 0
		).DistinctUntilChanged();

		public IObservable<IChangeSet<User, int>> Users =>
			Source.Connect( null, true ).Filter( u => u != null );

		public bool CurrentlyHasFriends()
		{
			if( Source.Count > 0 )
			{
				return true;
			}

			return false;
		}
	}
}
