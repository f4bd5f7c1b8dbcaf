/*
 * Builds the menu page's visual tree in code. It first registers styles in the page resources,
 * then adds a row of three bound toggle buttons above a scrollable list of tappable colored tiles,
 * each holding an icon, a title and a sublabel. Toggle states, images and sublabel texts are bound
 * by path through Bind. Bind evaluates a binding markup extension against a small service provider
 * that reports the target object and property.
 */
using Newtonsoft.Json;
using ReactiveUI;
using ReactiveUI.XamForms;
using SmartApp.Components;
using SmartApp.Resources;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmartApp.Views
{
    public partial class MenuPage : ReactiveContentPage<ReactiveObject>, IHeaderInfoSource, IActivatableSource
    {
        Label headerLabel = null;

        /// <summary>
        /// Static, so all MenuPage instances share it; it is null until InitializeComponent first
        /// runs, and each later call replaces it.
        /// </summary>
        public static Label BluetoothSubLabel;
        public Label GetBluetoothSubLabel() => BluetoothSubLabel;

        public Label GetHeaderLabel() => headerLabel;

        private void InitializeComponent()
        {
            BackgroundColor = Color.White;

            var toggleButtonStyle = new Style(typeof(ToggleButton));
            toggleButtonStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.CenterAndExpand });
            toggleButtonStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center });
            Resources.Add(toggleButtonStyle);

            var menuIcon = new Style(typeof(Image));
            menuIcon.Setters.Add(new Setter { Property = AbsoluteLayout.LayoutFlagsProperty, Value = AbsoluteLayoutFlags.YProportional });
            menuIcon.Setters.Add(new Setter { Property = AbsoluteLayout.LayoutBoundsProperty, Value = new Rectangle(20, 0.5, 32, 32) });
            Resources.Add("MenuIcon", menuIcon);

            var boldFont = Application.Current.Resources["BoldFont"];

            var menuLabel = new Style(typeof(Label));
            menuLabel.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = boldFont });
            menuLabel.Setters.Add(new Setter { Property = AbsoluteLayout.LayoutFlagsProperty, Value = AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional });
            menuLabel.Setters.Add(new Setter { Property = AbsoluteLayout.LayoutBoundsProperty, Value = new Rectangle(1, 0.25, 0.8, 50) });
            menuLabel.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 27d });
            menuLabel.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.White });
            menuLabel.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            Resources.Add("MenuLabel", menuLabel);

            var menuSubLayout = new Style(typeof(StackLayout));
            menuSubLayout.Setters.Add(new Setter { Property = AbsoluteLayout.LayoutFlagsProperty, Value = AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional });
            menuSubLayout.Setters.Add(new Setter { Property = AbsoluteLayout.LayoutBoundsProperty, Value = new Rectangle(1, 0.7, 0.8, 30) });
            Resources.Add("MenuSubLayout", menuSubLayout);

            var menuSublabel = new Style(typeof(Label));
            menuSublabel.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = boldFont });
            menuSublabel.Setters.Add(new Setter { Property = AbsoluteLayout.LayoutFlagsProperty, Value = AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional });
            menuSublabel.Setters.Add(new Setter { Property = AbsoluteLayout.LayoutBoundsProperty, Value = new Rectangle(1, 0.7, 0.8, 30) });
            menuSublabel.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 17d });
            menuSublabel.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.White });
            menuSublabel.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            Resources.Add("MenuSublabel", menuSublabel);

            var toggleRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 5, 0, 0)
            };
            toggleRow.Children.Add(CreateToggleButton("IsShowingLocation", "ToggleIsShowingLocation.CanExecute", LayoutOptions.Start, ShowLocation_Tapped, "show_location", "hide_location"));
            toggleRow.Children.Add(CreateToggleButton("DoubleTapEnabled", "ToggleDoubleTap.CanExecute", LayoutOptions.Center, DoubleTap_Tapped, "doubletap_on", "doubletap_off"));
            toggleRow.Children.Add(CreateToggleButton("IsSuspended", "ToggleSuspended.CanExecute", LayoutOptions.End, IsSuspended_Tapped, "suspend_offline", "suspend_online"));

            var menuList = new StackLayout { Spacing = 0 };

            menuList.Children.Add(CreateMenuRow(Color.FromRgb(43, 50, 82), AlarmCircle_Tapped,
                CreateIcon("menu_alarmcircle", menuIcon),
                CreateTitle(Strings.alarm_circle_menu, menuLabel),
                CreateBoundSublabel(new Label(), "CurrentAlarmCircle", menuSublabel)));

            var notificationLayout = CreateSubLayout(menuSubLayout);
            notificationLayout.Children.Add(CreateSmallIcon("entry_white"));
            notificationLayout.Children.Add(CreateBoundSublabel(new Label(), "CurrentNotificationProfile", menuSublabel));
            notificationLayout.Children.Add(CreateSmallIcon("exit_white"));
            notificationLayout.Children.Add(CreateBoundSublabel(new Label(), "CurrentNotificationProfileSending", menuSublabel));
            menuList.Children.Add(CreateMenuRow(Color.FromRgb(63, 69, 105), NotificationProfile_Tapped,
                CreateIcon("menu_notifications", menuIcon),
                CreateTitle(Strings.notification_menu, menuLabel),
                notificationLayout));

            var statusIcon = new Image();
            statusIcon.Source = (ImageSource)Bind(statusIcon, Image.SourceProperty, "StatusIcon");
            statusIcon.Style = menuIcon;
            menuList.Children.Add(CreateMenuRow(Color.FromRgb(77, 89, 103), Status_Tapped,
                statusIcon,
                CreateTitle(Strings.status_menu, menuLabel),
                CreateBoundSublabel(new Label(), "StatusDescription", menuSublabel)));

            BluetoothSubLabel = new Label { StyleId = "BluetoothSubLabel" };
            menuList.Children.Add(CreateMenuRow(Color.FromRgb(47, 21, 49), Bluetooth_Tapped,
                CreateIcon("menu_bluetooth", menuIcon),
                CreateTitle(Strings.connect_menu, menuLabel),
                CreateBoundSublabel(BluetoothSubLabel, "BleDeviceConnectionState", menuSublabel)));

            menuList.Children.Add(CreateMenuRow(Color.FromRgb(63, 69, 105), Manage_Tapped,
                CreateIcon("menu_settings", menuIcon),
                CreateTitle(Strings.settings_menu, menuLabel),
                CreateTitle(Strings.settings_sublabel, menuSublabel)));

            var preAlarmLayout = CreateSubLayout(menuSubLayout);
            preAlarmLayout.Children.Add(CreateSmallIcon("menu_pre_alarm_setting_fall"));
            preAlarmLayout.Children.Add(CreateBoundSublabel(new Label(), "CurrentManDownPreAlarm", menuSublabel));
            preAlarmLayout.Children.Add(CreateSmallIcon("menu_pre_alarm_setting_manual"));
            preAlarmLayout.Children.Add(CreateBoundSublabel(new Label(), "CurrentManualPreAlarm", menuSublabel));
            menuList.Children.Add(CreateMenuRow(Color.FromRgb(77, 89, 103), PreAlarm_Tapped,
                CreateIcon("menu_pre_alarm", menuIcon),
                CreateTitle(Strings.pre_alarm_menu, menuLabel),
                preAlarmLayout));

            menuList.Children.Add(CreateMenuRow(Color.FromRgb(47, 21, 49), Permission_Tapped,
                CreateIcon("menu_permission", menuIcon),
                CreateTitle(Strings.permission_menu, menuLabel),
                CreateTitle(Strings.permission_sublabel, menuSublabel)));

            menuList.Children.Add(CreateMenuRow(Color.FromRgb(43, 50, 82), About_Tapped,
                CreateIcon("menu_about", menuIcon),
                CreateTitle(Strings.help_menu, menuLabel),
                CreateTitle(Strings.help_sublabel, menuSublabel)));

            var root = new StackLayout { BackgroundColor = Color.FromRgb(77, 89, 103) };
            root.Children.Add(toggleRow);
            root.Children.Add(new ScrollView { Content = menuList });
            Content = root;
        }

        /// <summary>
        /// toggledPath feeds IsToggled and enabledPath feeds IsEnabled; the two image names are
        /// stored as plain values, not bindings.
        /// </summary>
        private ToggleButton CreateToggleButton(string toggledPath, string enabledPath, LayoutOptions horizontalOptions, System.EventHandler clicked, string activeImage, string inActiveImage)
        {
            var button = new ToggleButton();
            button.IsToggled = (bool)Bind(button, ToggleButton.IsToggledProperty, toggledPath);
            button.IsEnabled = (bool)Bind(button, VisualElement.IsEnabledProperty, enabledPath);
            button.HorizontalOptions = horizontalOptions;
            button.Clicked += clicked;
            button.SetValue(ToggleButton.ActiveImageProperty, activeImage);
            button.SetValue(ToggleButton.InActiveImageProperty, inActiveImage);
            return button;
        }

        private static StackLayout CreateMenuRow(Color background, System.EventHandler tapped, View icon, View title, View sub)
        {
            // The tap recognizer sits on the outer row, so a tap anywhere on the 100-high tile
            // calls the handler.
            var row = new StackLayout { HeightRequest = 100 };
            var tap = new TapGestureRecognizer();
            tap.Tapped += tapped;
            row.GestureRecognizers.Add(tap);

            var tile = new AbsoluteLayout { HeightRequest = 100, BackgroundColor = background };
            tile.Children.Add(icon);
            tile.Children.Add(title);
            tile.Children.Add(sub);

            row.Children.Add(tile);
            return row;
        }

        private static Image CreateIcon(string source, Style style)
        {
            return new Image { Source = source, Style = style };
        }

        private static Image CreateSmallIcon(string source)
        {
            // Uses a fixed 20 by 20 size with no style, for icons placed between bound sublabels.
            return new Image { Source = source, WidthRequest = 20, HeightRequest = 20 };
        }

        private static Label CreateTitle(string text, Style style)
        {
            return new Label { Text = text, Style = style };
        }

        private static StackLayout CreateSubLayout(Style style)
        {
            return new StackLayout { Orientation = StackOrientation.Horizontal, VerticalOptions = LayoutOptions.Center, Style = style };
        }

        private Label CreateBoundSublabel(Label label, string path, Style style)
        {
            label.Text = (string)Bind(label, Label.TextProperty, path);
            label.Style = style;
            return label;
        }

        private static object Bind(BindableObject target, BindableProperty property, string path)
        {
            var extension = new Xam.BindExtension { Path = path };
            // ProvideValue reads the target through ValueTargetProvider; each caller casts the
            // result to the property's type and assigns it back.
            return ((IMarkupExtension)extension).ProvideValue(new ValueTargetProvider(target, property));
        }

        private sealed class ValueTargetProvider : System.IServiceProvider, IProvideValueTarget
        {
            public ValueTargetProvider(object targetObject, object targetProperty)
            {
                TargetObject = targetObject;
                TargetProperty = targetProperty;
            }

            public object TargetObject { get; }

            public object TargetProperty { get; }

            public object GetService(System.Type serviceType)
            {
                // Only IProvideValueTarget requests are answered; any other service type gets
                // null.
                return serviceType == typeof(IProvideValueTarget) ? this : null;
            }
        }
    }
}
