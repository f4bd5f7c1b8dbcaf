/*
 * An image button that shows its images through visual states in a group named toggleStates. The
 * constructor creates that group, and the image property handlers add the ToggledOn, ToggledOff
 * and Toggling states to it. Changes to IsToggled then move the button between ToggledOn and
 * ToggledOff.
 */
using System;
using System.Linq;
using Xamarin.Forms;

namespace SmartApp.Components
{
    public class ToggleButton : ImageButton
    {
        /// <summary>
        /// The handler runs only when the value changes, not for the default false, so the initial
        /// ToggledOff state is set in OnParentSet.
        /// </summary>
        public static BindableProperty IsToggledProperty = BindableProperty.Create(
            "IsToggled", typeof(bool), typeof(ToggleButton), false, BindingMode.TwoWay, propertyChanged: OnIsToggledChanged);

        public static BindableProperty ActiveImageProperty = BindableProperty.Create(
            "ActiveImage", typeof(string), typeof(ToggleButton), null, BindingMode.TwoWay, propertyChanged: OnActiveImagePropertyChanged);

        public static BindableProperty InActiveImageProperty = BindableProperty.Create(
            "InActiveImage", typeof(string), typeof(ToggleButton), null, BindingMode.TwoWay, propertyChanged: OnInactiveImagePropertyChanged);

        public bool IsToggled
        {
            get { return (bool)GetValue(IsToggledProperty); }
            set { SetValue(IsToggledProperty, value); }
        }

        public string ActiveImage
        {
            get { return (string)GetValue(ActiveImageProperty); }
            set { SetValue(ActiveImageProperty, value); }
        }

        public string InActiveImage
        {
            get { return (string)GetValue(InActiveImageProperty); }
            set { SetValue(InActiveImageProperty, value); }
        }

        /// <summary>
        /// Besides ToggledOff, this adds a Toggling state that shows the same inactive image with
        /// the button disabled. No code in this class switches to Toggling.
        /// </summary>
        private static void OnInactiveImagePropertyChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            var image = (string)newValue;
            AddVisualState(bindableObject, "ToggledOff", image);
            var togglingState = CreateVisualState("Toggling", image);
            togglingState.Setters.Add(new Setter { Property = IsEnabledProperty, Value = false });
            AddVisualState(bindableObject, togglingState);
        }

        private static void OnActiveImagePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var image = (string)newValue;
            AddVisualState(bindable, "ToggledOn", image);
        }

        private static void AddVisualState(BindableObject bindableObject, string name, string image)
        {
            // Single requires exactly one group named toggleStates, which the constructor adds
            // before any property can be set.
            var visualStateGroup = Xamarin.Forms.VisualStateManager
                                         .GetVisualStateGroups(bindableObject as ToggleButton)
                                         .Single(x => x.Name == "toggleStates");

            var visualState = CreateVisualState(name, image);

            visualStateGroup.States.Add(visualState);
        }

        static void AddVisualState(BindableObject bindableObject, VisualState state)
        {
            var visualStateGroup = Xamarin.Forms.VisualStateManager
                                         .GetVisualStateGroups(bindableObject as ToggleButton)
                                         .Single(x => x.Name == "toggleStates");
            visualStateGroup.States.Add(state);
        }

        public ToggleButton()
        {
            HorizontalOptions = LayoutOptions.StartAndExpand;
            WidthRequest = new OnPlatform<double> { Default = 70 };
            HeightRequest = new OnPlatform<double> { Default = 70 };

            var toggleStateGroup = new VisualStateGroup { Name = "toggleStates" };
            Xamarin.Forms.VisualStateManager.GetVisualStateGroups(this).Add(toggleStateGroup);
        }

        static VisualState CreateVisualState(string name, string image)
        {
            var visualState = new VisualState { Name = name, Setters = { new Setter { Property = SourceProperty, Value = image } } };

            return visualState;
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            // The button enters ToggledOff once it gets a parent, whatever the value of IsToggled
            // at that time.
            Xamarin.Forms.VisualStateManager.GoToState(this, "ToggledOff");
        }

        static void OnIsToggledChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var toggleButton = (ToggleButton)bindable;
            var value = (bool)newValue;

            Xamarin.Forms.VisualStateManager.GoToState(toggleButton, value == true ? "ToggledOn" : "ToggledOff");
        }

    }
}
