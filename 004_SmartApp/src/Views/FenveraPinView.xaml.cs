/*
 * A map pin view whose three string properties pass straight through to an image and two text
 * elements declared in its markup.
 */
using System;
using Xamarin.Forms;

namespace SmartApp.Views
{
    public partial class FenveraPinView : AbsoluteLayout
    {
        public FenveraPinView()
        {
            // Builds the markup's named children; the properties below read and write them, so
            // they work only after this runs.
            InitializeComponent();
        }

        public String BackgroundImage
        {
            get { return PinBackgroundImage.Source.ToString(); }
            set { PinBackgroundImage.Source = ImageSource.FromFile(value); }
        }

        public String Label
        {
            get { return LabelText.Text; }
            set { LabelText.Text = value; }
        }

        public String Sublabel
        {
            get { return SublabelText.Text; }
            set { SublabelText.Text = value; }
        }
    }
}
