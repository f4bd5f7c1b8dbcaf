/*
 * Keeps a keyed, observable collection of model items built from JSON records, for subclasses to
 * specialise. Incoming JSON is matched by key: existing items are updated in place through
 * UpdateItem, new ones are made by CreateItem, and both paths then call the Save hook. Subclasses
 * can override creation, update, removal handling and saving, and the trigger value is passed to
 * these hooks unchanged.
 */
using DynamicData;
using DynamicData.Kernel;
using SmartApp.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SmartApp.State
{
    public abstract class AbstractCollectionState<T, TJson, TKey> where T : IJsonConvertable<TJson>, Model.IKey<TKey>, new()
                                                            where TJson : Model.IKey<TKey>
    {
        protected SourceCache<T, TKey> Source { get; }
        public IObservable<IChangeSet<T, TKey>> Items
        {
            get { return Source.Connect(); }
        }

        public IEnumerable<T> ListItems
        {
            get { return Source.Items; }
        }

        public enum UpdateTrigger
        {
            Settings,
            InitialState,
            LiveUpdate,
            Observer,
        }

        protected AbstractCollectionState()
        {
            Source = new SourceCache<T, TKey>(item => item.Key);
        }

        /// <summary>
        /// Treats the list as the full new contents. For example, with keys 1, 2 and 3 cached and a
        /// list holding 2 and 4, item 2 is updated in place, item 4 is created and added, and items
        /// 1 and 3 are removed with OnItemRemoved called for each. An empty list removes
        /// everything.
        /// </summary>
        public void UpdateFull(IEnumerable<TJson> list, UpdateTrigger trigger)
        {
            Source.Edit(inner =>
            {
                // Snapshot of the keys before the edit; each key found in the list is struck off,
                // so whatever remains afterwards is what must be removed.
                List<TKey> oldKeys = Source.Keys.ToList();
                foreach (TJson json in list)
                {
                    var key = json.Key;
                    Optional<T> existingItem = Source.Lookup(key);
                    if (existingItem.HasValue)
                    {
                        UpdateItem(existingItem.Value, json, trigger);
                        oldKeys.Remove(key);
                    }
                    else
                    {
                        T newItem = CreateItem(json, trigger);
                        inner.AddOrUpdate(newItem);
                    }
                }
                foreach (var key in oldKeys)
                {
                    var item = inner.Lookup(key);
                    inner.Remove(key);
                    if (item.HasValue)
                    {
                        OnItemRemoved(item.Value);
                    }
                }
            });
            Save();
        }

        public virtual void OnItemRemoved(T item)
        {
        }

        /// <summary>
        /// Single-record form of UpdateFull, which never removes items.
        /// </summary>
        public virtual void AddOrUpdate(TJson json, UpdateTrigger trigger)
        {
            Optional<T> existingItem = Source.Lookup(json.Key);
            if (existingItem.HasValue)
            {
                UpdateItem(existingItem.Value, json, trigger);
            }
            else
            {
                T newItem = CreateItem(json, trigger);
                Source.AddOrUpdate(newItem);
            }
            Save();
        }

        public virtual T CreateItem(TJson json, UpdateTrigger trigger)
        {
            T newItem = new T();
            UpdateItem(newItem, json, trigger);
            return newItem;
        }

        /// <summary>
        /// Returns default, which is null for reference types, when the key is absent.
        /// </summary>
        public virtual T Find(TKey key)
        {
            Optional<T> item = Source.Lookup(key);
            if (item.HasValue)
            {
                return item.Value;
            }
            return default;
        }

        protected virtual void UpdateItem(T item, TJson json, UpdateTrigger trigger)
        {
            item.UpdateFromJson(json);
        }

        /// <summary>
        /// Copies into a list, so callers get a snapshot that later cache changes don't alter.
        /// </summary>
        public IEnumerable<T> All()
        {
            return Source.Items.ToList();
        }

        protected virtual void Save()
        {
        }

        /// <summary>
        /// Saves the emptied collection; does not call OnItemRemoved.
        /// </summary>
        public void RemoveAllItems()
        {
            Source.Clear();
            Save();
        }
    }
}
