// Stand-in for ReactiveUI.XamForms (not served by NuGet): ReactiveContentPage<T> and ReactiveCarouselPage<T>,
// IViewFor<T> pages whose bindable ViewModel sets the BindingContext, activated by Appearing/Disappearing.
using System;
using System.Reactive.Linq;
using System.Threading;
using Splat;
using Xamarin.Forms;

namespace ReactiveUI.XamForms
{
    public class ReactiveContentPage<TViewModel> : ContentPage, IViewFor<TViewModel> where TViewModel : class
    {
        public static readonly BindableProperty ViewModelProperty = BindableProperty.Create(nameof(ViewModel), typeof(TViewModel),
            typeof(ReactiveContentPage<TViewModel>), propertyChanged: (b, o, n) => b.BindingContext = n);

        static ReactiveContentPage() => PageActivationForViewFetcher.Register();

        public TViewModel ViewModel
        {
            get => (TViewModel)GetValue(ViewModelProperty);
            set => SetValue(ViewModelProperty, value);
        }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            set => ViewModel = (TViewModel)value;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            ViewModel = BindingContext as TViewModel;
        }
    }

    public class ReactiveCarouselPage<TViewModel> : CarouselPage, IViewFor<TViewModel> where TViewModel : class
    {
        public static readonly BindableProperty ViewModelProperty = BindableProperty.Create(nameof(ViewModel), typeof(TViewModel),
            typeof(ReactiveCarouselPage<TViewModel>), propertyChanged: (b, o, n) => b.BindingContext = n);

        static ReactiveCarouselPage() => PageActivationForViewFetcher.Register();

        public TViewModel ViewModel
        {
            get => (TViewModel)GetValue(ViewModelProperty);
            set => SetValue(ViewModelProperty, value);
        }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            set => ViewModel = (TViewModel)value;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            ViewModel = BindingContext as TViewModel;
        }
    }

    /// <summary>
    /// Tells ReactiveUI's WhenActivated that a Page is activated on Appearing and deactivated on Disappearing.
    /// </summary>
    public class PageActivationForViewFetcher : IActivationForViewFetcher
    {
        private static int _registered;

        internal static void Register()
        {
            if (Interlocked.Exchange(ref _registered, 1) == 0)
            {
                Locator.CurrentMutable.Register(() => new PageActivationForViewFetcher(), typeof(IActivationForViewFetcher));
            }
        }

        public int GetAffinityForView(Type view) => typeof(Page).IsAssignableFrom(view) ? 10 : 0;

        public IObservable<bool> GetActivationForView(IActivatableView view)
        {
            var page = (Page)view;
            return Observable.FromEventPattern(h => page.Appearing += h, h => page.Appearing -= h).Select(_ => true)
                .Merge(Observable.FromEventPattern(h => page.Disappearing += h, h => page.Disappearing -= h).Select(_ => false))
                .DistinctUntilChanged();
        }
    }
}
