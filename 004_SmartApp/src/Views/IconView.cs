using Xamarin.Forms;

namespace IconApp
{
    /// <summary>
    /// An icon image with a Foreground tint colour (InboxPage's mail icon); the tint is for the
    /// platform renderer to apply.
    /// </summary>
    public class IconView : Image
    {
        public static readonly BindableProperty ForegroundProperty =
            BindableProperty.Create(nameof(Foreground), typeof(Color), typeof(IconView), Color.Default);

        public Color Foreground
        {
            get => (Color)GetValue(ForegroundProperty);
            set => SetValue(ForegroundProperty, value);
        }
    }
}
