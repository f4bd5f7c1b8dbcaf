/*
 * Drives a drag-to-confirm slider whose drawing is done by a platform IAlarmSliderNative. Public
 * setters go through SafeNative, which queues calls until Native is assigned. Initialize wires the
 * native touch events to the handlers below. The touch position becomes a completed fraction that
 * widens the main slider and cross-fades its labels. A BehaviorSubject holds the drag phase, which
 * the handlers read and Events exposes.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using System.Collections.Generic;
using SmartApp.Utility;

namespace SmartApp {

    internal static class DragStateMethods {

        /// <summary>
        /// Only DragStarted counts as an active drag; the other three states mean no drag is in
        /// progress.
        /// </summary>
        public static bool IsDragging(this AlarmSlider.DragState dragState) {
             return dragState == AlarmSlider.DragState.DragStarted;
        }

    }

    public class AlarmSlider : View {

        /** Width of the slider if it is collapsed */
        const int COLLAPSED_SLIDER_WIDTH = 130;

        IAlarmSliderNative _native;

        readonly TimeSpan ROLL_IN_ANIMATION_DURATION = TimeSpan.FromSeconds(0.5);
        readonly TimeSpan ROLL_OUT_ANIMATION_DURATION = TimeSpan.FromSeconds(0.2);

        List<Action<IAlarmSliderNative>> queuedActions = new List<Action<IAlarmSliderNative>>();

        bool Enabled = true;

        /// <summary>
        /// Completed fractions above this snap to 1, so a drag triggers without reaching the very
        /// edge.
        /// </summary>
        const double FractionSnapToEnd = 0.9;

        readonly BehaviorSubject<DragState> events = new BehaviorSubject<DragState>(DragState.DragInitial);

        readonly Color LeftEnabledColor = Color.FromRgb(44, 50, 80);
        readonly Color RightEnabledColor = Color.FromRgb(164, 32, 24);
        readonly Color DisabledColor = Color.FromRgb(189, 189, 189);

        /** True if the slider is added to the left side of the screen, false otherwise. */
        public bool SliderFromLeft { get; set; }

        /** Platform-specific implementation of the slider. Actions queued before it is set are run when it is assigned. */
        public IAlarmSliderNative Native {
            get {
                return _native;
            }
            set {
                _native = value;
                foreach (Action<IAlarmSliderNative> action in queuedActions) {
                    action(value);
                }
            }
        }

        public IObservable<DragState> Events
        {
            get
            {
                return events;
            }
        }

        /// <summary>
        /// Calls Native directly instead of through SafeNative, so Native must be assigned first;
        /// the background is drawn 5 units narrower than the main slider.
        /// </summary>
        public void Initialize()
        {
            Native.SetMainSliderWidth(COLLAPSED_SLIDER_WIDTH, false);
            Native.SetBackgroundSliderWidth(COLLAPSED_SLIDER_WIDTH - 5, TimeSpan.Zero);
            PointMainArrowOutward(true);
            Native.SetMainLabelOpacity(0);

            Native.OnTouchDown += OnTouchDown;
            Native.OnTouchMove += OnTouchMove;
            Native.OnTouchUp += OnTouchUp;
            Native.ShouldTouchStart += ShouldTouchStart;
        }

        public void SetMainText(string text)
        {
            SafeNative(native => native.SetMainLabelText(text));
        }

        public void SetBackgroundText(string text)
        {
            SafeNative(native => native.SetBackgroundLabelText(text));
        }

        public void SetVisible(bool isVisible)
        {
            // Hiding shifts the slider off by its collapsed width; showing uses the slower 0.5 s
            // roll-in and hiding the 0.2 s roll-out.
            SafeNative(native => native.SetOffset(isVisible ? 0 : -COLLAPSED_SLIDER_WIDTH, isVisible ? ROLL_IN_ANIMATION_DURATION : ROLL_OUT_ANIMATION_DURATION));
        }

        public void SetIcon(SliderIcon icon)
        {
            SafeNative(native => native.SetSliderIcon(icon));
        }

        /// <summary>
        /// Side and enabled flag pick one of four appearances. Disabling mid-drag collapses the
        /// slider and publishes DragReleased, so the drag ends without triggering.
        /// </summary>
        public void SetEnabled(bool enabled)
        {
            Enabled = enabled;
            SafeNative(native => { 
                if (SliderFromLeft) {
                    if (enabled) native.SetAppearance(SliderAppearanceState.LeftEnabled, LeftEnabledColor);
                    else native.SetAppearance(SliderAppearanceState.LeftDisabled, DisabledColor);
                }
                else {
                    if (enabled) native.SetAppearance(SliderAppearanceState.RightEnabled, RightEnabledColor);
                    else native.SetAppearance(SliderAppearanceState.RightDisabled, DisabledColor);
                }

                if (!enabled && events.Value.IsDragging())
                {
                    CollapseSlider();
                    events.OnNext(DragState.DragReleased);
                }
            });
        }

       /// <summary>
       /// Accepts a touch only when no drag is active and it lands in the collapsed strip at the
       /// slider's own edge; e.g. with Width 400, a right slider accepts x &gt; 270.
       /// </summary>
       bool ShouldTouchStart(double x, double y) {
            return !events.Value.IsDragging() &&
                ((SliderFromLeft && x < COLLAPSED_SLIDER_WIDTH) || (!SliderFromLeft && x > Width - COLLAPSED_SLIDER_WIDTH));
        }

        /// <summary>
        /// DragStarted must be published before the redraw, because OnTouchMove draws only while
        /// IsDragging is true.
        /// </summary>
        bool OnTouchDown(double x, double y) {
            if (!Enabled) {
                return false;
            }

            events.OnNext(DragState.DragStarted);
            Native.SetBackgroundSliderWidth(Width, ROLL_OUT_ANIMATION_DURATION);

            PointMainArrowOutward(false);
            OnTouchMove(x, y); // Redraw
            return true;
        }

        /// <summary>
        /// For a right slider x is mirrored so the fraction grows in the opening direction, and
        /// half the height is added before Map. Results above 0.9 become 1 and negatives become 0:
        /// 0.95 gives 1, 0.9 stays 0.9, -0.2 gives 0.
        /// </summary>
        double CompletedFraction(double x) {
            if (!SliderFromLeft)
            {
                x = Width - x; // Make x be along "open direction"
            }
            double fraction = Utility.Utility.Map(x + Height / 2, COLLAPSED_SLIDER_WIDTH, Width, 0, 1);
            if (fraction > FractionSnapToEnd) {
                fraction = 1;
            }
            if (fraction < 0) {
                fraction = 0;
            }
            return fraction;
        }

        /// <summary>
        /// Collapses first, then publishes DragTriggered only if the fraction snapped to 1,
        /// otherwise DragReleased.
        /// </summary>
        bool OnTouchUp(double x, double y) {
            if (events.Value.IsDragging()) {
                CollapseSlider();
                if (CompletedFraction(x) >= 1) {
                    events.OnNext(DragState.DragTriggered);
                } else {
                    events.OnNext(DragState.DragReleased);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// The two label opacities always sum to 1, and the main width runs from the collapsed
        /// width at fraction 0 to Width at 1.
        /// </summary>
        bool OnTouchMove(double x, double y) {
            if (events.Value.IsDragging()) {
                var fraction = CompletedFraction(x);
                Native.SetMainLabelOpacity(fraction);
                Native.SetBackgroundLabelOpacity(1 - fraction);
                Native.SetMainSliderWidth(Utility.Utility.Map(fraction, 0, 1, COLLAPSED_SLIDER_WIDTH, Width), false);
                return true;
            }
            return false;
        }

        void SafeNative(Action<IAlarmSliderNative> action) {
            if (_native != null) {
                action(_native);
            } else {
                queuedActions.Add(action);
            }
        }

        /// <summary>
        /// XOR folds side and direction together: a left slider points right when outward, and a
        /// right slider points left.
        /// </summary>
        void PointMainArrowOutward(bool outward) {
            var icon = (outward ^ SliderFromLeft) ? ArrowIcon.IconLeft : ArrowIcon.IconRight;
            Native.SetArrowIcon(icon);
        }

        void CollapseSlider()
        {
            Native.SetBackgroundSliderWidth(COLLAPSED_SLIDER_WIDTH - 5, ROLL_IN_ANIMATION_DURATION);
            Native.SetMainSliderWidth(COLLAPSED_SLIDER_WIDTH, true);

            PointMainArrowOutward(true);
            Native.SetMainLabelOpacity(0);
        }

        public enum ArrowIcon {
            IconLeft, IconRight
        }

        public enum DragState {
            DragInitial, DragStarted, DragReleased, DragTriggered
        }

        public enum SliderAppearanceState {
            LeftEnabled, LeftDisabled, RightEnabled, RightDisabled
        }

        public enum SliderIcon {
            IconAlarm, IconAssistance, IconReset, IconTime
        }

    }

}
