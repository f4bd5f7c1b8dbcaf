/*
 * A XAML markup extension that turns a Source name into an image loaded from an embedded resource
 * in this assembly.
 */
using System;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmartApp
{
	[ContentProperty("Source")]
	public class ImageResourceExtension : IMarkupExtension
	{
		public string Source { get; set; }

		public object ProvideValue(IServiceProvider serviceProvider)
		{
			if (Source == null)
			{
				return null;
			}

            // For Source logo.png in an assembly named SmartApp, this gives
            // SmartApp.Resources.logo.png.
            var imageSource = $"{ typeof(ImageResourceExtension).GetTypeInfo().Assembly.GetName().Name}.Resources.{Source}";

            var imageSourceNewCode = Xamarin.Forms.ImageSource.FromResource(imageSource);

            return imageSourceNewCode;
		}
	}
}
