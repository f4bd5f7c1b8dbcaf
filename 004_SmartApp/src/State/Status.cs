/*
 * Tracks whether the user is busy, starting from the persisted flag, and toggles it through the
 * API under a loading indicator. Toggle computes the opposite value and sends it, and on failure
 * records it in the message buffer. In every case SetStatus then publishes and persists the new
 * value.
 */
using SmartApp.Common;
using SmartApp.Model.Enum;
using SmartApp.Resources;
using SmartApp.Utility;
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;

namespace SmartApp.State
{
    public class Status
    {
        readonly API _api;
        readonly Settings _settings;
        readonly Lazy<MessageBuffer> _messageBuffer;

        readonly BehaviorSubject<bool> _state;
        public IObservable<bool> StatusStatus => _state.DistinctUntilChanged();
        public bool CurrentStatus => _state.Value;

        public Status(API api, Settings settings, Lazy<MessageBuffer> messageBuffer)
        {
            _api = api;
            _settings = settings;
            _messageBuffer = messageBuffer;

            _state = new BehaviorSubject<bool>(settings.IsBusy);
        }

        public async Task Toggle()
        {
            var newStatus = !_state.Value;
            // Becoming busy shows the offline text: from false, newStatus is true and
            // status_set_offline is shown.
            await Utility.Utility.ShowApiLoading(newStatus ? Strings.status_set_offline : Strings.status_set_online, async () =>
            {
                try
                {
                    await _api.UpdateStatusSetting(newStatus);
                    _messageBuffer.Value.RemoveMessage(EMessageType.Settings, Model.Enum.ESettingsType.Status);
                }
                catch (ApiException ex)
                {
                    _messageBuffer.Value.AddStatusSettingToMessageBuffer(newStatus);
                    ex.ShowApiError();
                }
                finally
                {
                    // Runs even after an ApiException, so the local flag flips whether or not the
                    // server accepted it.
                    SetStatus(newStatus);
                }
            });
        }

        internal void SetStatus(bool isBusy)
        {
            _state.OnNext(isBusy);
            _settings.IsBusy = isBusy;
        }
    }
}
