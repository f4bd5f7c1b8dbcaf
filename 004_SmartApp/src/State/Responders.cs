/*
 * Keeps the responder users in a collection state that is restored from, and saved to, a JSON
 * string in settings, and exposes its changes as a DynamicData change stream.
 */
using DynamicData;
using Newtonsoft.Json;
using SmartApp.Common;
using SmartApp.Model;
using System.Collections.Generic;
using System.Linq;

namespace SmartApp.State
{
    public class Responders : AbstractCollectionState<User, Model.JSON.User, int>
    {
        /// <summary>
        /// Static, so saves from every instance are serialized against each other.
        /// </summary>
        readonly static object lockObj = new object();

        readonly Settings settings;

        public Responders(Settings settings) : base()
        {
            this.settings = settings;

            var isolatedUsers = JsonConvert.DeserializeObject<List<Model.JSON.User>>(settings.Responders);
            UpdateFull(isolatedUsers, UpdateTrigger.Settings);
        }

        protected override void Save()
        {
            lock (lockObj)
            {
                settings.Responders = JsonConvert.SerializeObject(Source.Items.Select(user => user.ToJson()));
            }
        }

        public System.IObservable<IChangeSet<User,int>> Users => Source.Connect();
    }
}
