namespace SmartApp.Views {
    public partial class MenuPage : ReactiveUI.XamForms.ReactiveContentPage<ReactiveUI.ReactiveObject>, IHeaderInfoSource, IActivatableSource {
        private class MenuHeaderInfo : PageHeaderInfo<MenuPage> {
            public MenuHeaderInfo(MenuPage menuPage) : base(menuPage) {
            }

            public override void LeftIconClicked() {
                _page.Navigation.PopAsync(false);
            }

            public override System.IObservable<string> CenterText {
                get {
                    return System.Reactive.Linq.Observable.Return<string>(_page.UserSession.Username);
                }
            }

            public override System.IObservable<Xamarin.Forms.Color> CenterTextBackground {
                get {
                    return System.Reactive.Linq.Observable.Return<Xamarin.Forms.Color>(Xamarin.Forms.Color.Transparent);
                }
            }

            public override System.IObservable<Xamarin.Forms.Color> CenterTextForeground {
                get {
                    return System.Reactive.Linq.Observable.Return<Xamarin.Forms.Color>(Xamarin.Forms.Color.White);
                }
            }

            public override System.IObservable<Xamarin.Forms.Color> BackgroundColor {
                get {
                    return System.Reactive.Linq.Observable.Return<Xamarin.Forms.Color>(Xamarin.Forms.Color.FromHex("#161a29"));
                }
            }
        }
    }
}
