/*
 * Runs fall detection only while the user is signed in, has it enabled in settings and is in no
 * alarm. The constructor combines those three streams. On each change it either starts the service
 * and initializes the fall reporter, or stops the service and terminates the reporter. An accepted
 * fall from the reporter triggers a man-down alarm. If IsInAnyAlarm then reports true, the
 * combined flag turns false and detection stops.
 */
using System;
using System.Reactive.Linq;
using SmartApp.Common;
using SmartApp.Logic.FallReporter;
using SmartApp.State;

namespace SmartApp.Logic
{
    public class FallDetection
    {
        private readonly UserSettings _userSettings;
        private readonly UserSession _userSession;
        private readonly UserAlarm _userAlarm;
        private readonly FallReporter.FallReporter _fallReporter;

        private IServiceHandler _serviceHandler;

        public FallDetection(UserSettings userSettings, UserSession userSession, UserAlarm userAlarm, FallReporter.FallReporter fallReporter, IServiceHandler serviceHandler)
        {
            _userSettings = userSettings;
            _userSession = userSession;
            _userAlarm = userAlarm;
            _fallReporter = fallReporter;
            _serviceHandler = serviceHandler;

            this._fallReporter.FallAccepted += (sender, e) =>
            {
                _userAlarm.TriggerManDownAlarm(false);
            };
            // CombineLatest emits only after all three sources have produced a value. The first
            // result is delivered as well, so if it is false, StopService and Terminate run before
            // anything was started.
            _userSession.IsSignedInEvents()
                .CombineLatest(_userSettings.FallDetectionEnabled, userAlarm.IsInAnyAlarm(), (signedIn, fallDetectionEnabled, isInAlarm) => signedIn && fallDetectionEnabled && !isInAlarm)
                .DistinctUntilChanged()
                .Subscribe((enabled) =>
                {
                    if (enabled)
                    {
                        Logger.D("FALL_DETECTION", "Fall detection started");
                        this._serviceHandler.StartService();
                        this._fallReporter.Initialize();
                    }
                    else
                    {
                        Logger.D("FALL_DETECTION", "Fall detection stopped");
                        this._serviceHandler.StopService();
                        this._fallReporter.Terminate();
                    }
                });
        }
    }
}
