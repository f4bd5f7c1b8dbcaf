/*
 * Observable user record: every backed property raises change notifications, UpdateFromJson copies
 * a JSON.User in and ToJson copies one out. Icon names are derived from Status as observables.
 * PinIcon also sets Importance as a side effect, so Importance follows Status only while PinIcon
 * is subscribed.
 */
using System;
using System.Reactive.Linq;
using ReactiveUI;


namespace SmartApp.Model
{
    public class User : ReactiveObject, IJsonConvertable<JSON.User>, IKey<int>
    {
        private string _name;
        private long _activeAlarmId;
        private Location? _location;
        private string _place;
        private DateTimeOffset? _lastUpdateTimestamp;
        private DateTimeOffset? _locationArrivedTimestamp;
        private UserStatus _status;
        public int _importance;
        

        /// <summary>
        /// Plain property with no change notification; it is also exposed as Key for
        /// IKey&lt;int&gt;.
        /// </summary>
        public int Id { get; set; }

        public string Name
        {
            get => _name;
            set => this.RaiseAndSetIfChanged(ref _name, value);
        }

        public long ActiveAlarmId
        {
            get => _activeAlarmId;
            set => this.RaiseAndSetIfChanged(ref _activeAlarmId, value);
        }
        
        public Location? Location
        {
            get => _location;
            set => this.RaiseAndSetIfChanged(ref _location, value);
        }

        public string Place
        {
            get => _place;
            set => this.RaiseAndSetIfChanged(ref _place, value);
        }

        public DateTimeOffset? LastUpdateTimestamp
        {
            get => _lastUpdateTimestamp;
            set => this.RaiseAndSetIfChanged(ref _lastUpdateTimestamp, value);
        }

        public DateTimeOffset? LocationArrivedTimestamp
        {
            get => _locationArrivedTimestamp;
            set => this.RaiseAndSetIfChanged(ref _locationArrivedTimestamp, value);
        }

        public UserStatus Status
        {
            get => _status;
            set => this.RaiseAndSetIfChanged(ref _status, value);
        }

        public int Importance
        {
            get => _importance;
            set => this.RaiseAndSetIfChanged(ref _importance, value);
        }

        public int Key => Id;

        public string DisplayName => Name;

        /// <summary>Absent (shown as inactive) users are off duty.</summary>
        public bool IsOnDuty => Status != UserStatus.Absent;

        /// <summary>
        /// ActiveAlarmId and Importance are not copied out, so they do not travel in the JSON.User
        /// this produces.
        /// </summary>
        public JSON.User ToJson()
        {
            return new JSON.User
            {
                Id = Id,
                Name = Name,
                LastUpdateTimestamp = _lastUpdateTimestamp,
                LocationArrivedTimestamp = _locationArrivedTimestamp,
                Place = _place,
                Location = Location,
                Status = Status
            };
        }

        /// <summary>
        /// Id, ActiveAlarmId, Name and Status change only when the JSON carries a value, while the
        /// timestamps, Place and Location are always assigned, so a null there clears the current
        /// value.
        /// </summary>
        public virtual void UpdateFromJson(JSON.User json)
        {
            if (json.Id.HasValue)
                Id = json.Id.Value;

            if (json.activeAlarmId.HasValue)
                ActiveAlarmId = json.activeAlarmId.Value;

            LastUpdateTimestamp = json.LastUpdateTimestamp;
            LocationArrivedTimestamp = json.LocationArrivedTimestamp;
            Place = json.Place;

            if (json.Name != null)
                Name = json.Name;

            if (json.Status.HasValue)
                Status = json.Status.Value;

            Location = json.Location;
        }

        public override string ToString() => "<User: " + Name + ">";

        /// <summary>
        /// Maps Status to a list icon name such as "user_busy", recomputed on every status change.
        /// </summary>
        public IObservable<string> NoLocationIcon =>
            this.WhenAnyValue(u => u.Status)
            .Select(status =>
            {
                // Statuses without a case leave appendix null, and string concatenation treats
                // null as empty, giving "user_".
                string appendix = null;
                switch (status)
                {
                    case UserStatus.Active: appendix = "active"; break;
                    case UserStatus.Alarm: appendix = "alarm"; break;
                    case UserStatus.Assistance: appendix = "assistance"; break;
                    case UserStatus.Absent: appendix = "inactive"; break;
                    case UserStatus.Responder: appendix = "responder"; break;
                    case UserStatus.Busy: appendix = "busy"; break;
                }
                return "user_" + appendix;
            });


        /// <summary>
        /// WhenAnyValue emits the current Status on subscription and on each change; each emission,
        /// for each subscriber, runs this selector and writes Importance.
        /// </summary>
        public IObservable<string> PinIcon =>
            this.WhenAnyValue(u => u.Status)
            .Select(status =>
            {
                // Importance ranks statuses: Alarm 5, Assistance 4, Responder 3, Busy 2, Active
                // and Absent 1; the default case returns pin_active without touching Importance.
                switch (status)
                {
                    case UserStatus.Active:
                        Importance = 1;
                        return "pin_active";

                    case UserStatus.Alarm:
                        Importance = 5;
                        return "pin_alarm";

                    case UserStatus.Assistance:
                        Importance = 4;
                        return "pin_assistance";

                    case UserStatus.Responder:
                        Importance = 3;
                        return "pin_responder";

                    case UserStatus.Busy:
                        Importance = 2;
                        return "pin_busy";

                    case UserStatus.Absent:
                        Importance = 1;
                        return "pin_inactive";

                    default: return "pin_active";
                }
            });
    }
}
