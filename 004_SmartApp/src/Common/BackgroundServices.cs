/*
 * Holds ten application services, each passed to the constructor and kept in a readonly field.
 * When the DI container resolves this class, it builds every constructor argument first, so it
 * creates those services and runs their constructors. HwKey's constructor, for one, pushes the
 * stored key settings to the native layer and subscribes to key clicks. Each resolve yields a new
 * instance with a fresh SoundMessagePlayer but the same nine singletons.
 */
using SmartApp.Logic;
using SmartApp.Logic.FallReporter;
using SmartApp.Logic.SmartBadge;
using SmartApp.State;


namespace SmartApp.Common {
    public class BackgroundServices {

        private readonly UpdateSender _updateSender;
        private readonly AlarmSound _alarmSound;
        private readonly AlarmRecording _alarmRecording;
        private readonly StateRetriever _statePuller;
        private readonly Telrivo _telrivo;

        private readonly BLEController _bleController;

        private readonly FallDetection _fallDetection;

        private readonly Drateza _drateza;
        private readonly HwKey _hwkey;

        private readonly SoundMessagePlayer _soundMessagePlayer;


        /// <summary>
        /// Autofac matches parameters by type, so their order can differ from the field order
        /// without any change in DI.
        /// </summary>
        public BackgroundServices(
                UpdateSender updateSender,
                StateRetriever statePuller,
                Telrivo telrivo,
                BLEController bleController,
                AlarmSound alarmSound,
                FallDetection fallDetection,
                AlarmRecording alarmRecording,
                Drateza drateza,
                HwKey hwkey,
                SoundMessagePlayer soundMessagePlayer) {
            _updateSender = updateSender;
            _alarmSound = alarmSound;
            _alarmRecording = alarmRecording;
            _statePuller = statePuller;
            _telrivo = telrivo;

            _bleController = bleController;

            _fallDetection = fallDetection;
            _drateza = drateza;

            _hwkey = hwkey;

            _soundMessagePlayer = soundMessagePlayer;
        }
    }
}
