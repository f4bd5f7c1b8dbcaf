/*
 * Tracks the active alarm circle in a BehaviorSubject, restored from and persisted to Settings as
 * JSON. ChooseNewAlarmCircle fetches the circle list, lets the user pick one by name and calls
 * SetActiveCircle, which asks the API to switch, reloads the responder collection from the reply
 * and then passes the circle to UpdateAlarmCircle. RemoveAlarmCircle clears the circle, its stored
 * JSON and the responder, friend and observer collections.
 */
using Newtonsoft.Json;
using SmartApp.Common;
using SmartApp.Model;
using SmartApp.Resources;
using SmartApp.Utility;
using SmartApp.Utility.UserDialogsEx;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Acr.UserDialogs;

namespace SmartApp.State
{
    public class ActiveAlarmCircle
    {

        private readonly Settings settings;
        private readonly API api;
        private readonly Responders _responders;
        private readonly Observer _observers;
        private readonly Friends _friends;
        private readonly Lazy<MessageBuffer> _messageBuffer;

        private readonly BehaviorSubject<AlarmCircle> _activeAlarmCircle = new BehaviorSubject<AlarmCircle>(null);

        public ActiveAlarmCircle(API api, Settings settings, Responders responders, Observer observer, Friends friends, Lazy<MessageBuffer> messageBuffer)
        {
            this.settings = settings;
            this.api = api;
            _responders = responders;
            _observers = observer;
            _friends = friends;
            _messageBuffer = messageBuffer;

            // A null setting means no circle was stored, so the subject keeps its initial null.
            if (settings.ActiveCircle != null)
            {
                _activeAlarmCircle.OnNext(JsonConvert.DeserializeObject<AlarmCircle>(settings.ActiveCircle));
            }

        }

        public IObservable<AlarmCircle> ActiveCircle
        {
            get
            {
                // A null value maps to a one-shot null; a non-null value switches to a fresh
                // subscription on the subject, which replays its current value.
                // DistinctUntilChanged then drops consecutive equal emissions.
                return _activeAlarmCircle
                    .Select(activeCircle => activeCircle == null ? Observable.Return<AlarmCircle>(null)
                                                               : _activeAlarmCircle)
                .Switch()
                .DistinctUntilChanged();
            }
        }


        /// <summary>
        /// A circle with a different Id replaces the active one and is saved to Settings; this
        /// includes any circle when none is active, since the missing Id compares as null. With the
        /// same Id the existing object's name and responders are changed in place and nothing is
        /// emitted.
        /// </summary>
        public void UpdateAlarmCircle(AlarmCircle alarmCircle)
        {
            var activeCircleId = _activeAlarmCircle.Value?.Id;
            if (alarmCircle.Id != activeCircleId || _activeAlarmCircle is null)
            {
                _activeAlarmCircle.OnNext(alarmCircle);
                settings.ActiveCircle = JsonConvert.SerializeObject(alarmCircle);
            }
            else
            {
                _activeAlarmCircle.Value.Name = alarmCircle.Name;
                _activeAlarmCircle.Value.SetResponders(alarmCircle.ResponderList);
            }
        }

        public bool ActiveAlarmCircleAvailable()
        {
            return _activeAlarmCircle.Value != null;
        }

        public async Task SetActiveCircle(string name, int id)
        {
            // Returns without calling the API when no name is given or the requested Id is already
            // active.
            if (name == null || (_activeAlarmCircle.Value is object && id == _activeAlarmCircle.Value.Id))
            {
                return;
            }
            try
            {

                var json = await api.SetAlarmCircle(id);

                if (json is object)
                {
                    // Responders are updated from the reply before the circle itself, using the
                    // LiveUpdate trigger.
                    var responderUsers = json["responderUsers"].ToObject<List<Model.JSON.User>>() ?? new List<Model.JSON.User>();

                    _responders.UpdateFull(responderUsers, AbstractCollectionState<User, Model.JSON.User, int>.UpdateTrigger.LiveUpdate);

                    var alarmCricle = json.ToObject<Model.JSON.AlarmCircle>();
                    UpdateAlarmCircle(new AlarmCircle(alarmCricle.Name, alarmCricle.Id, responderUsers));

                }
                else
                {
                    UserDialogs.Instance.ToastSafe("Switched! (temp message)", duration: new TimeSpan(5));
                }
            }
            catch (ApiException e)
            {
                Utility.Utility.ShowApiError(e);
            }
        }

        public async Task ChooseNewAlarmCircle()
        {
            // Switching is refused while the message buffer still holds messages.
            if (_messageBuffer.Value.IsContainingAnyMessages())
            {
                UserDialogs.Instance.ToastSafe(Strings.busy_synchronising, TimeSpan.FromSeconds(2));
                return;
            }
            try
            {
                var json = await api.GetAlarmCirclesList();
                var list = json.ToObject<Model.JSON.AlarmCircleList>();
                var alarmCircleList = new List<AlarmCircle>();
                // Names are filled in the same order as the circles, so the sheet's options line
                // up with alarmCircleList.
                var alarmCircleNameList = new string[list.listOfAlarmCircles.Length];

                for (int i = 0; i < list.listOfAlarmCircles.Length; i++)
                {
                    var alarmCircle = list.listOfAlarmCircles[i];
                    var gridAlarmCircle = new AlarmCircle(alarmCircle.Name, alarmCircle.Id, new List<Model.JSON.User>());
                    alarmCircleList.Add(gridAlarmCircle);
                    alarmCircleNameList[i] = gridAlarmCircle.Name;
                }
                var result = await UserDialogs.Instance.ActionSheetAsync(Strings.choose_alarm_circle, Strings.cancel, null, null, alarmCircleNameList);
                if (result == Strings.cancel)
                {
                    return;
                }
                // The sheet returns the chosen text, so the circle is found by name; with
                // duplicate names the first match wins.
                var chosenCircle = alarmCircleList.FirstOrDefault(c => c.Name == result);

                await Utility.Utility.ShowApiLoading(Strings.changing_alarm_circle, async () =>
                {
                    await SetActiveCircle(chosenCircle.Name, chosenCircle.Id);
                });

            }
            catch (ApiException e)
            {
                Utility.Utility.ShowApiError(e);
            }
        }

        public void RemoveAlarmCircle()
        {
            _activeAlarmCircle.OnNext(null);
            settings.ActiveCircle = null;
            _responders.RemoveAllItems();
            _friends.RemoveAllItems();
            _observers.RemoveAllItems();
        }
    }
}
