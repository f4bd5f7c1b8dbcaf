// Stand-in for Xamarin.Forms.GoogleMaps (not served by NuGet): a map view that keeps its pins, polygons, region and
// camera, with no drawing. The console screen or a test plays the user through SendPinClicked/SendCameraMoveStarted.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Xamarin.Forms.GoogleMaps
{
    public enum MapType { Normal, Hybrid }

    public class Map : View
    {
        public static readonly BindableProperty MapTypeProperty = BindableProperty.Create(nameof(MapType), typeof(MapType), typeof(Map), MapType.Normal);
        public static readonly BindableProperty IsShowingUserProperty = BindableProperty.Create(nameof(IsShowingUser), typeof(bool), typeof(Map), false);
        public static readonly BindableProperty InitialCameraUpdateProperty = BindableProperty.Create(nameof(InitialCameraUpdate), typeof(CameraUpdate), typeof(Map));
        private static readonly BindablePropertyKey RegionPropertyKey = BindableProperty.CreateReadOnly(nameof(Region), typeof(MapSpan), typeof(Map), null);
        public static readonly BindableProperty RegionProperty = RegionPropertyKey.BindableProperty;

        public event EventHandler<PinClickedEventArgs> PinClicked;
        public event EventHandler<CameraMoveStartedEventArgs> CameraMoveStarted;

        public IList<Pin> Pins { get; } = new ObservableCollection<Pin>();
        public IList<Polygon> Polygons { get; } = new ObservableCollection<Polygon>();

        public MapType MapType
        {
            get => (MapType)GetValue(MapTypeProperty);
            set => SetValue(MapTypeProperty, value);
        }

        public bool IsShowingUser
        {
            get => (bool)GetValue(IsShowingUserProperty);
            set => SetValue(IsShowingUserProperty, value);
        }

        public CameraUpdate InitialCameraUpdate
        {
            get => (CameraUpdate)GetValue(InitialCameraUpdateProperty);
            set => SetValue(InitialCameraUpdateProperty, value);
        }

        /// <summary>The visible region, set by MoveToRegion.</summary>
        public MapSpan Region => (MapSpan)GetValue(RegionProperty);

        /// <summary>
        /// animate is ignored and the region changes at once. In the library, animate moves the
        /// camera gradually.
        /// </summary>
        public void MoveToRegion(MapSpan mapSpan, bool animate = true)
        {
            SendCameraMoveStarted(false);
            SetValue(RegionPropertyKey, mapSpan);
        }

        /// <summary>A tap on a pin; returns whether a handler handled it.</summary>
        public bool SendPinClicked(Pin pin)
        {
            var args = new PinClickedEventArgs(pin);
            PinClicked?.Invoke(this, args);
            return args.Handled;
        }

        public void SendCameraMoveStarted(bool isGesture) => CameraMoveStarted?.Invoke(this, new CameraMoveStartedEventArgs(isGesture));
    }

    public class Pin
    {
        public string Label { get; set; }
        public BitmapDescriptor Icon { get; set; }
        public int ZIndex { get; set; }
        public Position Position { get; set; }
    }

    public class Polygon
    {
        public int ZIndex { get; set; }
        public Color FillColor { get; set; }
        public float StrokeWidth { get; set; }
        public IList<Position> Positions { get; } = new List<Position>();
    }

    public class PinClickedEventArgs : EventArgs
    {
        public PinClickedEventArgs(Pin pin)
        {
            Pin = pin;
        }

        public Pin Pin { get; }
        public bool Handled { get; set; }
    }

    public class CameraMoveStartedEventArgs : EventArgs
    {
        public CameraMoveStartedEventArgs(bool isGesture)
        {
            IsGesture = isGesture;
        }

        public bool IsGesture { get; }
    }

    public class BitmapDescriptor
    {
        internal BitmapDescriptor(View view)
        {
            View = view;
        }

        public View View { get; }
    }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromView(View view) => new BitmapDescriptor(view);
    }

    public class CameraUpdate
    {
        internal CameraUpdate(Bounds bounds, int padding)
        {
            Bounds = bounds;
            Padding = padding;
        }

        public Bounds Bounds { get; }
        public int Padding { get; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewBounds(Bounds bounds, int padding) => new CameraUpdate(bounds, padding);
    }
}
