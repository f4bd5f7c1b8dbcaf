/*
 * Gives a page header a back icon whose click pops the page, animated, from its navigation stack;
 * the simple variant adds fixed center text.
 */
using System;
using System.Reactive.Linq;
using Xamarin.Forms;

namespace SmartApp.Views
{
	public class PageHeaderInfo<T> : HeaderInfo
		where T : Page
	{
		protected readonly T _page;

		public PageHeaderInfo(T page)
		{
			_page = page;
		}

		public override IObservable<HeaderView.LeftIcon> LeftIcon => Observable.Return(HeaderView.LeftIcon.Back);

		public override void LeftIconClicked()
		{
			// Not awaited, so the handler returns before the pop completes.
			_page.Navigation.PopAsync(true);
		}
	}

	class SimplePageHeaderInfo : PageHeaderInfo<Page>
	{
		readonly string _text;

		public SimplePageHeaderInfo(Page page, string text) : base(page)
		{
			_text = text;
		}

		public override IObservable<string> CenterText => Observable.Return(_text);
	}
}
