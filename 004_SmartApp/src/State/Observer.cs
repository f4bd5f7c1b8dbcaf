/*
 * Keeps the observer users, loaded from the JSON string in Settings.Observer at construction and
 * written back as JSON on Save, and exposes their count and contents as streams.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using DynamicData;
using Newtonsoft.Json;
using SmartApp.Common;
using SmartApp.Model;
using SmartApp.Utility;

namespace SmartApp.State
{
    public class Observer : AbstractCollectionState<User, Model.JSON.User, int>
    {
        private readonly Settings settings;        
        /// <summary>
        /// Static, so Save calls from every Observer instance run one at a time.
        /// </summary>
        private static readonly object lockObj = new object();
        public bool ShouldGetObservers;

        public Observer(Settings settings)
        {
            this.settings = settings;            
            var observers = JsonConvert.DeserializeObject<System.Collections.Generic.List<Model.JSON.User>>(settings.Observer);
            UpdateFull(observers, UpdateTrigger.Settings);
        }

        protected override void Save()
        {
            lock (lockObj)
            {
                settings.Observer = JsonConvert.SerializeObject(Source.Items.Select(user => user.ToJson()));
            }
        }
        
        /// <summary>
        /// Emits true or false only when the count crosses zero; for example, counts 1, 2, 0 give
        /// true and then false.
        /// </summary>
        public IObservable<bool> HasObserverMembers =>
            Source.CountChanged.Select(count => count > 0).DistinctUntilChanged();

        /// <summary>
        /// Drops null entries from the change stream.
        /// </summary>
        public IObservable<IChangeSet<User, int>> Users =>
            Source.Connect().Filter(u => u != null);
        
        public bool CurrentlyHasObservers()
        {
            if (Source.Count > 0)
            {
                return true;
            }

            return false;
        }
    }
}
