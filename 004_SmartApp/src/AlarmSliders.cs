/*
 * Couples an assistance slider on the left and an emergency slider on the right to the user's
 * alarm state. While one slider is being dragged, the other is hidden. A triggered drag either
 * raises or resolves an alarm. Two CombineLatest pipelines turn the current alarm type and the
 * absence flag into an Active, Reset or Inactive state for each slider, then apply its icon, texts
 * and enabled flag on the main thread. All subscriptions go into one CompositeDisposable, released
 * by Dispose.
 */
using SmartApp.Model;
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Disposables;
using SmartApp.Resources;
using SmartApp.State;
using ReactiveUI;
using Xamarin.Forms;
using AlarmType = SmartApp.Model.Alarm.AlarmType;

namespace SmartApp {
    public class AlarmSliders : IDisposable {
        private readonly AlarmSlider EmergencyAlarmSlider;
        private readonly AlarmSlider AssistanceAlarmSlider;
        private readonly CompositeDisposable disposables = new CompositeDisposable();

        public AlarmSliders(AlarmSlider sliderLeft, AlarmSlider sliderRight, UserAlarm alarms, Absent absent) {
            this.AssistanceAlarmSlider = sliderLeft;
            this.EmergencyAlarmSlider = sliderRight;

            // Skip(1) drops the DragInitial that the BehaviorSubject replays on subscription, so
            // construction does not call SetVisible; afterwards the emergency slider hides when an
            // assistance drag starts and reappears on release or trigger.
            this.AssistanceAlarmSlider.Events
                .Skip(1)
                .Select(arg => !arg.IsDragging())
                .Subscribe(this.EmergencyAlarmSlider.SetVisible)
                .DisposeWith(disposables);

            this.EmergencyAlarmSlider.Events
                .Skip(1)
                .Select(state => !state.IsDragging())
                .Subscribe(this.AssistanceAlarmSlider.SetVisible)
                .DisposeWith(disposables);

            // While any alarm is active this slider resolves it; otherwise it raises an assistance
            // alarm.
            this.AssistanceAlarmSlider.Events
                .Where(state => state == AlarmSlider.DragState.DragTriggered)
                .Subscribe(state => {
                    if (alarms.IsInAlarm) {
                        alarms.ResolveAlarm();
                    } else {
                        alarms.TriggerAssistanceAlarm();
                    }
                }).DisposeWith(disposables);

            this.EmergencyAlarmSlider.Events
                .Where(state => state == AlarmSlider.DragState.DragTriggered)
                .Subscribe(state => {
                    // Only an emergency or man-down alarm is resolved here; with no alarm or an
                    // assistance alarm the drag raises an emergency alarm.
                    if (alarms.GetCurrentAlarmType == AlarmType.Emergency || alarms.GetCurrentAlarmType == AlarmType.ManDown) {
                        alarms.ResolveAlarm();
                    } else {
                        alarms.TriggerEmergencyAlarm();
                    }
                }).DisposeWith(disposables);


            // CombineLatest emits only after both sources have produced a value. Absence always
            // gives Inactive; otherwise no alarm gives Active, an assistance alarm gives Reset,
            // and an emergency or man-down alarm gives Inactive.
            alarms.CurrentAlarmType().CombineLatest(absent.IsAbsent, (alarmType, isAbsent) =>
            {
                if (isAbsent)
                {
                    return SliderState.Inactive;
                }
                else
                {
                    if (alarmType == null)
                    {
                        return SliderState.Active;
                    }
                    else if (alarmType == AlarmType.Assistance)
                    {
                        return SliderState.Reset;
                    }
                    else if (alarmType == AlarmType.Emergency || alarmType == AlarmType.ManDown)
                    {
                        return SliderState.Inactive;
                    }
                }
                return SliderState.Inactive;
            }).DistinctUntilChanged().ObserveOn(RxApp.MainThreadScheduler).Subscribe(state =>
            {
                // Repeated identical states are filtered out upstream, and updates run on the main
                // thread because they reach the native view.
                switch (state)
                {
                    case SliderState.Active:
                        AssistanceAlarmSlider.SetIcon(AlarmSlider.SliderIcon.IconAssistance);
                        AssistanceAlarmSlider.SetMainText(Strings.release_to_place_assistance_alarm);
                        AssistanceAlarmSlider.SetBackgroundText(Strings.slide_to_place_assistance_alarm);
                        AssistanceAlarmSlider.SetEnabled(true);
                        break;
                    case SliderState.Reset:
                        AssistanceAlarmSlider.SetIcon(AlarmSlider.SliderIcon.IconReset);
                        AssistanceAlarmSlider.SetMainText(Strings.release_to_reset_assistance_alarm);
                        AssistanceAlarmSlider.SetBackgroundText(Strings.slide_to_reset_assistance_alarm);
                        AssistanceAlarmSlider.SetEnabled(true);
                        break;
                    // Inactive only swaps the icon and disables the slider; the texts of the
                    // previous state stay, and disabling mid-drag collapses the slider with
                    // DragReleased.
                    default:
                        AssistanceAlarmSlider.SetIcon(AlarmSlider.SliderIcon.IconAssistance);
                        AssistanceAlarmSlider.SetEnabled(false);
                        break;
                }
            }).DisposeWith(disposables);

            // Same inputs as above but a different mapping: an assistance alarm leaves this slider
            // Active, and an emergency or man-down alarm gives Reset. For example, when not absent
            // with an assistance alarm, the left slider is Reset and the right one Active.
            alarms.CurrentAlarmType().CombineLatest(absent.IsAbsent, (alarmType, isAbsent) =>
            {
                if (isAbsent)
                {
                    return SliderState.Inactive;
                }
                else
                {
                    if (alarmType == null || alarmType == AlarmType.Assistance)
                    {
                        return SliderState.Active;
                    }
                    else if (alarmType == AlarmType.Emergency || alarmType == AlarmType.ManDown)
                    {
                        return SliderState.Reset;
                    }
                    else {
                        return SliderState.Inactive;
                    }
                }
            }).DistinctUntilChanged().ObserveOn(RxApp.MainThreadScheduler).Subscribe(state =>
            {
                switch (state)
                {
                    case SliderState.Active:
                        EmergencyAlarmSlider.SetIcon(AlarmSlider.SliderIcon.IconAlarm);
                        EmergencyAlarmSlider.SetMainText(Strings.release_to_place_emergency_alarm);
                        EmergencyAlarmSlider.SetBackgroundText(Strings.slide_to_place_emergency_alarm);
                        EmergencyAlarmSlider.SetEnabled(true);
                        break;
                    case SliderState.Reset:
                        EmergencyAlarmSlider.SetIcon(AlarmSlider.SliderIcon.IconReset);
                        EmergencyAlarmSlider.SetMainText(Strings.release_to_reset_emergency_alarm);
                        EmergencyAlarmSlider.SetBackgroundText(Strings.slide_to_reset_emergency_alarm);
                        EmergencyAlarmSlider.SetEnabled(true);
                        break;
                    // As in the assistance pipeline, only the icon and the enabled flag change
                    // here.
                    default:
                        EmergencyAlarmSlider.SetIcon(AlarmSlider.SliderIcon.IconAlarm);
                        EmergencyAlarmSlider.SetEnabled(false);
                        break;
                }
            }).DisposeWith(disposables);
        }

        /// <summary>
        /// Active places an alarm, Reset resolves the current one, Inactive disables the slider.
        /// </summary>
        private enum SliderState {
            Active,
            Reset,
            Inactive
        }

        /// <summary>
        /// Ends every subscription made in the constructor, including the visibility links between
        /// the two sliders.
        /// </summary>
        public void Dispose() {
            disposables.Dispose();
        }
    }
}
