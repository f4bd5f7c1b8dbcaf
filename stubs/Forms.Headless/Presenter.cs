// Stand-in for the page renderers of Xamarin.Forms' Android platform: the page shown (main page, top modal, navigation
// and carousel/tabbed current page) is laid out on the screen and gets Appearing; the one it replaces gets Disappearing.
// Every element in the application's tree counts as having a native view (IsPlatformEnabled), so layout runs.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace Forms.Headless
{
    internal static class Presenter
    {
        private static readonly ConditionalWeakTable<Element, object> _watched = new ConditionalWeakTable<Element, object>();
        private static List<Page> _shown = new List<Page>();

        /// <summary>The pages on screen, outermost first: the top modal page or the main page, then each container's current page.</summary>
        internal static List<Page> ShownPages()
        {
            var pages = new List<Page>();
            var main = Application.Current?.MainPage;
            for (var page = main?.Navigation.ModalStack.LastOrDefault() ?? main; page != null; page = (page as IPageContainer<Page>)?.CurrentPage)
            {
                pages.Add(page);
            }
            return pages;
        }

        /// <summary>Runs on the main loop whenever its queue runs empty.</summary>
        internal static void Sync()
        {
            var shown = ShownPages();
            if (shown.SequenceEqual(_shown))
            {
                return;
            }
            var gone = _shown.Except(shown).Reverse().ToList();
            var come = shown.Except(_shown).ToList();
            _shown = shown;
            gone.ForEach(p => p.SendDisappearing());
            if (shown.Count > 0)
            {
                Watch(Application.Current);
                shown.SelectMany(HeldViews).ToList().ForEach(h => Watch(h.View));
                var screen = new Rectangle(Point.Zero, HeadlessPlatform.ScreenSize);
                if (shown[0].Bounds != screen)
                {
                    shown[0].Layout(screen);
                }
                else
                {
                    shown[0].ForceLayout();
                }
            }
            come.ForEach(p => p.SendAppearing());
        }

        /// <summary>Views a page holds in its fields outside its tree: a header or footer its renderer places around the page.</summary>
        internal static IEnumerable<(string Name, View View)> HeldViews(Page page)
        {
            for (var type = page.GetType(); type.Assembly != typeof(Page).Assembly; type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (typeof(View).IsAssignableFrom(field.FieldType) && field.GetValue(page) is View view && view.Parent == null)
                    {
                        yield return (field.Name, view);
                    }
                }
            }
        }

        private static void Watch(Element root)
        {
            if (!_watched.TryGetValue(root, out _))
            {
                _watched.Add(root, null);
                root.DescendantAdded += (s, e) => Enable(e.Element);
            }
            Enable(root);
        }

        private static void Enable(Element element)
        {
            if (element is VisualElement v)
            {
                v.IsPlatformEnabled = true;
            }
            foreach (var child in element.LogicalChildren.ToList())
            {
                Enable(child);
            }
        }
    }
}
