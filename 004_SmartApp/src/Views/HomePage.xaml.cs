/*
 * Hosts a carousel whose responders and inbox pages are always present, while the friends and
 * observer pages are inserted or removed as the injected Friends and Observer state changes. The
 * constructor restores the last active page from ActivePage. Activation wires a combined
 * subscription that edits Children on the main thread, deactivates every child page on teardown,
 * and on iOS raises appearing and disappearing events by hand. The header exposed to the
 * surrounding layout forwards to whichever child is current, and its right icon rotates through
 * the pages.
 */
using ReactiveUI;
using ReactiveUI.XamForms;
using SmartApp.Common;
using SmartApp.Model.Enum;
using SmartApp.State;
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmartApp.Views
{
    public partial class HomePage : ReactiveCarouselPage<ReactiveObject>, IHeaderInfoSource, IActivatableSource
    {
        /// <summary>
        /// Header used by child pages: it shows a hamburger icon, and a tap pushes a MenuPage onto
        /// the home page's navigation stack without animation.
        /// </summary>
        public class SubHeaderInfo : PageHeaderInfo<HomePage>
        {
            private readonly HomePage _homePage;
            public SubHeaderInfo(HomePage homePage) : base(homePage)
            {
                _homePage = homePage;
            }

            public override IObservable<HeaderView.LeftIcon> LeftIcon => Observable.Return(HeaderView.LeftIcon.HamburgerMenu);
            public override void LeftIconClicked() => _homePage.Navigation.PushAsync(new MenuPage(), false);
        }

        /// <summary>
        /// Mirrors the header of the carousel's current child, re-targeting whenever the current
        /// page changes, but keeps its own right icon for rotating pages.
        /// </summary>
        private class HomePageHeaderInfo : PageHeaderInfo<HomePage>
        {
            private readonly BehaviorSubject<IHeaderInfo> subHeaderInfo;

            public HomePageHeaderInfo(HomePage homePage)
              : base(homePage)
            {
                // Seeded with the current child's header, so CurrentPage must already be set and
                // must implement IHeaderInfoSource when this is constructed.
                subHeaderInfo = new BehaviorSubject<IHeaderInfo>((homePage.CurrentPage as IHeaderInfoSource).HeaderInfo);

                homePage.CurrentPageChanged += CurrentPageChanged;
            }

            private void CurrentPageChanged(object sender, EventArgs e)
            {
                // Each page change pushes the new page's header, so subscribers of the properties
                // below move to that page's streams.
                if (_page.CurrentPage is IHeaderInfoSource headerInfoSource)
                    subHeaderInfo.OnNext(headerInfoSource.HeaderInfo);
                else
                    subHeaderInfo.OnNext(null);
            }

            /// <summary>
            /// Switch drops the previous header's stream as soon as a new header arrives, so only
            /// the current page's center text is forwarded.
            /// </summary>
            public override IObservable<string> CenterText => subHeaderInfo.Select(h => h.CenterText).Switch();
            public override IObservable<Color> CenterTextBackground => subHeaderInfo.Select(h => h.CenterTextBackground).Switch();
            public override IObservable<Color> CenterTextForeground => subHeaderInfo.Select(h => h.CenterTextForeground).Switch();
            public override IObservable<HeaderView.LeftIcon> LeftIcon => subHeaderInfo.Select(h => h.LeftIcon).Switch();
            /// <summary>
            /// Sealed and fixed for every child: the right icon always shows NextScreen, whatever
            /// the current page declares.
            /// </summary>
            public sealed override IObservable<HeaderView.RightIcon> RightIcon => Observable.Return<HeaderView.RightIcon>(HeaderView.RightIcon.NextScreen);

            #region Callbacks

            /// <summary>
            /// A BehaviorSubject replays its latest value on subscribe, so FirstAsync().Wait()
            /// returns immediately with the current page's header instead of blocking.
            /// </summary>
            public override void LeftIconClicked() => subHeaderInfo.FirstAsync().Wait().LeftIconClicked();
            public override void CenterTextClicked() => subHeaderInfo.FirstAsync().Wait().CenterTextClicked();
            /// <summary>
            /// Rotation is handled here, not by the child header, so it behaves the same on every
            /// page.
            /// </summary>
            public sealed override void RightIconClicked() => _page.RotatePages();

            #endregion

        }

        public State.Friends Friends { get; set; }
        private FriendsPage FriendsPage { get; }

        public State.Observer Observer { get; set; }
        public State.ActivePageView ActivePage { get; set; }
        private ObserverPage ObserverPage { get; }
        private RespondersPage RespondersPage { get; }
        private InboxPage InboxPage { get; }

        /// <summary>
        /// Builds the fixed order Responders, then any Friends or Observer page, then Inbox;
        /// optional pages are always inserted directly after Responders.
        /// </summary>
        public HomePage()
        {
            // Must run before the reads of ActivePage, Friends and Observer below, which rely on
            // injection having set them.
            DI.Inject(this);

            InitializeComponent();

            // Responders is added first, so it is index 0, the page that back navigation returns
            // to.
            RespondersPage = new RespondersPage(this) { };
            Children.Add(RespondersPage);
            RespondersPage.Activatable.Activate();

            InboxPage = new InboxPage(this) { };
            Children.Add(InboxPage);
            InboxPage.Activatable.Activate();

            FriendsPage = new FriendsPage(this) { };
            ObserverPage = new ObserverPage(this) { };

            // The friends page is restored only if it was the last active page and friends still
            // exist; otherwise control falls through to the later cases.
            if (ActivePage.CurrentActivePage == EContentPage.FriendsPage
                && Friends.CurrentlyHasFriends())
            {
                FriendsPage.Activatable.Activate();
                // Inserting after Responders places Friends between Responders and Inbox, for
                // example Responders 0, Friends 1, Inbox 2.
                Children.Insert(Children.IndexOf(RespondersPage) + 1, FriendsPage);
                CurrentPage = FriendsPage;
            }
            else if (ActivePage.CurrentActivePage == EContentPage.ObserverPage
                     && Observer.CurrentlyHasObservers())
            {
                ObserverPage.Activatable.Activate();
                Children.Insert(Children.IndexOf(RespondersPage) + 1, ObserverPage);
                CurrentPage = ObserverPage;
            }
            else if (ActivePage.CurrentActivePage == EContentPage.InboxPage)
            {
                CurrentPage = InboxPage;
            }
            else
            {
                CurrentPage = RespondersPage;
            }

            Activatable.WhenActivated = disposables =>
            {
                // Registered first so that deactivating the home page also deactivates every child
                // implementing IActivatableSource.
                disposables.Add(Disposable.Create(() =>
                {
                    foreach (ContentPage p in Children)
                        if (p is IActivatableSource activatableSource)
                            activatableSource.Activatable.Deactivate();
                }));

                // CombineLatest fires once both flags have a value and again on every change of
                // either; the four branches cover each true/false combination and set which
                // optional pages are present.
                disposables.Add(Observer.HasObserverMembers.CombineLatest<bool, bool, bool>(
                    Friends.HasFriends,
                    (hasObserverMembers, hasFriends) =>
                    {
                        if (!hasFriends && !hasObserverMembers)
                        {
                            // Children is UI state, so the edits are queued on the main thread;
                            // removing a page that is not present does nothing, so repeated
                            // signals are harmless.
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // remove fr page
                                FriendsPage.Activatable.Deactivate();
                                Children.Remove(FriendsPage);
                                // remove ob page
                                ObserverPage.Activatable.Deactivate();
                                Children.Remove(ObserverPage);
                            });

                        }
                        else if (hasFriends && !hasObserverMembers)
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // add fr page
                                if (!Children.Contains(FriendsPage))
                                {
                                    FriendsPage.Activatable.Activate();
                                    Children.Insert(Children.IndexOf(RespondersPage) + 1, FriendsPage);
                                }
                                // remove ob page
                                ObserverPage.Activatable.Deactivate();
                                Children.Remove(ObserverPage);
                            });

                        }
                        else if (!hasFriends & hasObserverMembers)
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // remove fr page
                                FriendsPage.Activatable.Deactivate();
                                Children.Remove(FriendsPage);
                                // add ob page
                                if (!Children.Contains(ObserverPage))
                                {
                                    ObserverPage.Activatable.Activate();
                                    // With no friends page, the observer page takes index 1, right
                                    // after Responders.
                                    Children.Insert(Children.IndexOf(RespondersPage) + 1, ObserverPage);
                                }
                            });
                        }
                        else if (hasFriends & hasObserverMembers)
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // add fr page
                                if (!Children.Contains(FriendsPage))
                                {
                                    FriendsPage.Activatable.Activate();
                                    Children.Insert(Children.IndexOf(RespondersPage) + 1, FriendsPage);
                                }
                                // add ob page
                                if (!Children.Contains(ObserverPage))
                                {
                                    ObserverPage.Activatable.Activate();
                                    // Offset 2 places Observer after Friends, giving Responders 0,
                                    // Friends 1, Observer 2, Inbox 3.
                                    Children.Insert(Children.IndexOf(RespondersPage) + 2, ObserverPage);
                                }
                            });
                        }

                        // The page edits happen inside the selector on each combination; the
                        // constant result plus DistinctUntilChanged and the handler-less Subscribe
                        // just keep the chain alive until deactivation disposes it.
                        return true;
                    })
                    .DistinctUntilChanged()
                    .ObserveOn(RxApp.MainThreadScheduler)
                    .Subscribe());

                // On iOS the carousel's page switches are followed by explicit disappearing and
                // appearing calls; previousPage tracks the last page shown, starting from
                // Children[0].
                if (Device.RuntimePlatform == Device.iOS)
                {
                    ContentPage previousPage = Children[0];
                    EventHandler pageChanged = (sender, e) =>
                    {
                        previousPage.SendDisappearing();
                        CurrentPage.SendAppearing();
                        previousPage = CurrentPage;
                    };
                    CurrentPageChanged += pageChanged;
                    // Detaching on deactivation stops handlers stacking up when the page is
                    // activated again.
                    disposables.Add(Disposable.Create(() => CurrentPageChanged -= pageChanged));
                }
            };
        }

        /// <summary>
        /// Back first lets the base class handle it, then returns to the first page and consumes
        /// the press; on the first page it returns false so the platform handles it. Example: on
        /// Inbox at index 2, back moves to index 0.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (base.OnBackButtonPressed())
                return true;

            if (Children.IndexOf(CurrentPage) != 0)
            {
                CurrentPage = Children[0];
                return true;
            }

            return false;
        }

        /// <summary>
        /// Each access builds a new header that subscribes to CurrentPageChanged on its own.
        /// </summary>
        public IHeaderInfo HeaderInfo => new HomePageHeaderInfo(this);

        public Activatable Activatable { get; } = new Activatable();

        #region Callbacks

        public void RotatePages()
        {
            int currentPageIndex = Children.IndexOf(CurrentPage);
            // The index wraps around: with 3 children, index 2 gives (2 + 1) % 3 = 0, the first
            // page; if CurrentPage is not found, IndexOf's -1 also gives 0.
            currentPageIndex = (currentPageIndex + 1) % Children.Count;
            CurrentPage = Children[currentPageIndex];
        }

        #endregion
    }
}
