/*
 * Hosts a stack of pages under a shared header and footer, starting with a home page. The header
 * shows the header info of the page in focus. Push and pop events keep that info current and
 * activate or deactivate pages as they enter or leave. The home page handles the back button when
 * it is on top. On Android the header, footer and pages are placed by hand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Subjects;
using SmartApp.Common;
using SmartApp.State;
using Xamarin.Forms;

namespace SmartApp.Views
{
	public class RootPage : NavigationPage, IDisposable
	{
		public UserSession UserSession { get; set; }

		readonly CompositeDisposable disposables = new CompositeDisposable();
		/// <summary>
		/// Holds the header info for the page in focus and starts with the home page's; each OnNext
		/// updates the header.
		/// </summary>
		readonly BehaviorSubject<IHeaderInfo> CurrentHeaderInfo;     

		public const int HeaderHeight = 60;
		public const int FooterHeight = 120;

		public readonly HeaderView Header;
		public readonly FooterView Footer = new FooterView();
        
		readonly HomePage HomePage;

		public View GetHeader()
		{
			return Header;
		}

		public View GetFooter()
		{
			return Footer;
		}
		public RootPage()
		{
			DI.Inject(this);

			HomePage = new HomePage();

			// The subject must exist before HeaderView is built, because the header is constructed
			// with it.
			CurrentHeaderInfo = new BehaviorSubject<IHeaderInfo>(HomePage.HeaderInfo);

			Header = new HeaderView(CurrentHeaderInfo);
			NavigationPage.SetHasNavigationBar(HomePage, false);


			PushAsync(HomePage);
			// The push handlers are attached after this push, so the home page is activated here
			// by hand.
			HomePage.Activatable.Activate();

			PushRequested += (sender, e) =>
			{
				if (e.Page is IHeaderInfoSource source)
				{
					CurrentHeaderInfo.OnNext(source.HeaderInfo);
				}
				if (e.Page is IActivatableSource activatableSource)
				{
					activatableSource.Activatable.Activate();
				}
			};

			Popped += (sender, e) =>
			{
				if (e.Page is IActivatableSource activatableSource)
				{
					activatableSource.Activatable.Deactivate();
				}
			};

			PopRequested += (sender, e) =>
			{
				// When a pop is requested the top page is still in the stack, so reversing it and
				// skipping one gives the page that will be shown next.
				if (Navigation.NavigationStack.Reverse().Skip(1).First() is IHeaderInfoSource source)
				{
					CurrentHeaderInfo.OnNext(source.HeaderInfo);
				}
			};
		}

		protected override bool OnBackButtonPressed()
		{
			if (Navigation.NavigationStack.Last() != HomePage)
			{
				return base.OnBackButtonPressed();
			}

			// Only on the home page does the back press go to HomePage; its result decides whether
			// the press is consumed.
			return HomePage.SendBackButtonPressed();
		}

		public void Dispose()
		{
			disposables.Dispose();
			Footer.Dispose();
			Header.Dispose();

			// Matches the Activate call for the home page in the constructor.
			HomePage.Activatable.Deactivate();
		}

		/// <summary>
		/// Holds weak references to the pages already placed at the current size.
		/// </summary>
		HashSet<WeakReference> PagesLayouted = new HashSet<WeakReference>();
		bool firstTimeLayout = true;
		double lastLayoutWidth, lastLayoutHeight;

		protected override void LayoutChildren(double x, double y, double width, double height)
		{

			if (Device.RuntimePlatform == Device.Android)
			{
				// Drops entries whose pages have been collected.
				PagesLayouted.RemoveWhere(wr => !wr.IsAlive);

				if (firstTimeLayout || Width != lastLayoutWidth || Height != lastLayoutHeight)
				{
					firstTimeLayout = false;
					lastLayoutWidth = Width;
					lastLayoutHeight = Height;
					PagesLayouted.Clear();
					// Header and footer get fixed bounds on the first layout and whenever the size changes. With
					// HeaderHeight 60 and FooterHeight 120, a page on an 800-high screen gets 620.
					Xamarin.Forms.Layout.LayoutChildIntoBoundingRegion(Header, new Rectangle(0, 0, Width, HeaderHeight));
					Xamarin.Forms.Layout.LayoutChildIntoBoundingRegion(Footer, new Rectangle(0, Height - FooterHeight, Width, FooterHeight));
				}
                
				// Android only: starts at index 2, skipping the first two logical children. Each
				// page is placed once per size, in the band between header and footer, tracked by a weak
				// reference so closed pages can be collected.
				for (int i = 2; i < LogicalChildren.Count; i++)
				{
					var child = LogicalChildren[i];
					// Matches on Target, because a new WeakReference would not equal the stored
					// ones.
					if (child is Page page && !PagesLayouted.Any(wr => wr.Target == page))
					{
						Xamarin.Forms.Layout.LayoutChildIntoBoundingRegion(page, new Rectangle(0, HeaderHeight, Width, Height - HeaderHeight - FooterHeight));
						PagesLayouted.Add(new WeakReference(page));
					}
				}

			}
			else
			{
				// Other platforms keep the default NavigationPage layout.
				base.LayoutChildren(x, y, width, height);
			}
		}
	}
}
