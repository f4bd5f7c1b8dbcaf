/*
 * Supplies the permission page's header settings: a title from the app resources, a visible
 * diagnostics button and no close button.
 */
using System.Reactive.Disposables;
using ReactiveUI;
using SmartApp.Core;
using SmartApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmartApp.Views
{
    public partial class PermissionPage : ContentPage, IHeaderInfoSource, IActivatableSource
    {
        public string Title => AppResources.TitlePermission;

        public bool ShowDiagnosticsButton => true;

        public bool ShowCloseButton => false;

    }
}
