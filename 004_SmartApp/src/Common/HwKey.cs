/*
 * Bridges a native hardware key, reached through ILocalHWKey, to the emergency alarm and to
 * Settings. Construction pushes the stored id, enabled flag and press duration to the native key
 * and hooks Click to raise the alarm while signed in. Each setter writes the native key first and
 * then Settings. UpdateFromServer calls only the setters whose value differs.
 */
using SmartApp.Model;
using SmartApp.Model.Interfaces;
using SmartApp.State;

namespace SmartApp.Common {
    public class HwKey {

        private readonly ILocalHWKey _localHWKey;
        private readonly UserAlarm _userAlarm;
        private readonly UserSession _userSession;
        private readonly Settings _settings;

        /// <summary>
        /// This class handles platform neutral callbacks from the native implementations hwkey controllers. [iOS: HwKeyController]
        /// </summary>
        /// <param name="localHWKey"></param>
        public HwKey(ILocalHWKey localHWKey, UserAlarm useralarm, UserSession usersession, Settings settings) {
            _userAlarm = useralarm;
            _userSession = usersession;
            _localHWKey = localHWKey;
            _settings = settings;

            // Replays the persisted values so the native key starts in step with Settings.
            _localHWKey.HWKeySetId(_settings.HwKeyId);
            _localHWKey.HWKeyEnable(_settings.HwKeyEnable);
            _localHWKey.HWKeyPressDuration(_settings.HwKeyPressDuration);

            _localHWKey.Click += (sender, e) => {
                Logger.D("HWKEY", "Key pressed");
                // Clicks in other session states are only logged; the check runs per click, so
                // signing in later needs no resubscribe.
                if (UserSession.ESessionState.SignedIn == _userSession.CurrentState) {
                    _userAlarm.TriggerEmergencyAlarm();
                }
            };
        }

        public void SetId(int id) {
            _localHWKey.HWKeySetId(id);
            _settings.HwKeyId = id;
        }

        /// <summary>
        /// Reads the id from the native layer, not from Settings.
        /// </summary>
        public int GetId() => _localHWKey.HWKeyGetId();


        public void Enable(bool enable) {
            _localHWKey.HWKeyEnable(enable);
            _settings.HwKeyEnable = enable;

        }
        public void SetKeyPressDuration(int duration) {
            _localHWKey.HWKeyPressDuration(duration);
            _settings.HwKeyPressDuration = duration;
        }


        /// <summary>
        /// Compares against Settings, not the device. With stored true, 3, 2 and server true, 5, 2,
        /// only SetId(5) runs.
        /// </summary>
        public void UpdateFromServer(HwKeySettings newSettings) {

            if (newSettings.Enabled != _settings.HwKeyEnable) {
                Enable(newSettings.Enabled);
            }
            if (newSettings.Id != _settings.HwKeyId) {
                SetId(newSettings.Id);
            }
            if (newSettings.PressDuration != _settings.HwKeyPressDuration) {
                SetKeyPressDuration(newSettings.PressDuration);
            }

        }


    }
}
