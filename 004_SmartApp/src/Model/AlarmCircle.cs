/*
 * Holds a named alarm circle and its responders in two forms: a plain ResponderList and a
 * DynamicData SourceCache keyed by user Id that subscribers watch through Responders. Both the
 * constructor and UpdateFromJson build User objects from JSON users into ResponderList and then
 * push that list into the cache. UpdateFromJson goes through SetResponders, which can also prune
 * cache entries whose Id no longer appears.
 */
using DynamicData;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace SmartApp.Model
{
    [DataContract]
    public class AlarmCircle : ReactiveObject, IJsonConvertable<JSON.AlarmCircle>, IKey<int>
    {
        /// <summary>
        /// Keyed by User.Id, so AddOrUpdate replaces an existing entry with the same Id instead of
        /// adding a duplicate.
        /// </summary>
        private readonly SourceCache<User, int> _responders = new SourceCache<User, int>(r => r.Id);
        private string _name;

        public List<User> ResponderList { get; set; } = new List<User>();

        public AlarmCircle(string name, int id, IList<JSON.User> responders)
        {
            Name = name;
            Id = id;
            // A null responder list leaves both ResponderList and the cache empty.
            if (responders != null)
            {
                foreach (var responder in responders)
                {
                    var user = new User();
                    user.UpdateFromJson(responder);
                    ResponderList.Add(user);
                }

                _responders.AddOrUpdate(ResponderList);
            }
        }

        public AlarmCircle()//Needed for serialisation
        {
        }

        [DataMember] public int Id { get; set; }

        [DataMember]
        public string Name
        {
            get => _name;
            set => this.RaiseAndSetIfChanged(ref _name, value);
        }

        public IObservable<IChangeSet<User, int>> Responders => _responders.Connect();

        public int Key => Id;

        /// <summary>
        /// Only Id and Name are carried over; the responders are not part of the produced JSON
        /// object.
        /// </summary>
        public JSON.AlarmCircle ToJson()
        {
            return new JSON.AlarmCircle
            {
                Id = Id,
                Name = Name
            };
        }

        /// <summary>
        /// ResponderList is rebuilt from the new responders, and the cache is made to match it by Id.
        /// </summary>
        public void UpdateFromJson(JSON.AlarmCircle json)
        {
            Id = json.Id;
            Name = json.Name;

            // When json.Responders is null the existing responders are kept unchanged and only Id
            // and Name are refreshed.
            if (_responders != null && json.Responders != null)
            {
                ResponderList.Clear();
                foreach (var responder in json.Responders)
                {
                    var user = new User();
                    user.UpdateFromJson(responder);
                    ResponderList.Add(user);
                }

                SetResponders(ResponderList);
            }
        }

        public void SetResponders(List<User> responders)
        {
            _responders.AddOrUpdate(responders);

            // Pruning runs only when the cache ends up larger than the new list. Example: the
            // cache holds Ids 1, 2 and 3 and the list holds 1 and 2; after AddOrUpdate the cache
            // still has 3 items, 3 > 2, so user 3 is removed.
            if (_responders.Items.Count() > responders.Count())
            {
                // ToList takes a snapshot, so removing from the cache inside the loop does not
                // alter the sequence being enumerated.
                foreach (var user in _responders.Items.ToList())
                {
                    var exist = false;
                    foreach (var responder in responders)
                    {
                        if (responder.Id.Equals(user.Id))
                        {
                            exist = true;
                        }
                    }

                    if (!exist)
                    {
                        _responders.Remove(user);
                    }
                }
            }
        }
    }
}
