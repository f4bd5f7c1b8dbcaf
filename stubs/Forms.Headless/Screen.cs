// Stand-in for the phone's screen and touch input: writes what the shown page holds (generic over the Forms visual tree)
// and acts on it as a finger would (taps, typing, toggles, back key, dialog answers). Every call runs on the main loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Acr.UserDialogs;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using static System.FormattableString;

namespace Forms.Headless
{
    public static class Screen
    {
        private sealed class Item
        {
            public Element Element;
            public string Name;
            public string Text;
            public string Line;
            public Action Tap;
        }

        /// <summary>What a head's renderer draws of a custom view: its text and whether it looks disabled; null for none.</summary>
        public static Func<Element, (string Text, bool Disabled)?> Drawn { get; set; }

        /// <summary>The shown page: its title, its visible elements one a line, the open dialogs and the loading indicator.</summary>
        public static string Render() => HeadlessPlatform.RunOnMain(() =>
        {
            var pages = Presenter.ShownPages();
            var text = new StringBuilder("page: ");
            text.Append(pages.Count == 0 ? "(none)" : string.Join(" > ", pages.Select(p => Kind(p))));
            var title = pages.Select(p => p.Title).LastOrDefault(t => !string.IsNullOrEmpty(t));
            text.AppendLine(title == null ? "" : $" \"{title}\"");
            foreach (var item in Walk(pages).Where(i => i.Line != null))
            {
                text.AppendLine(item.Line);
            }
            lock (UserDialogs.Open)
            {
                foreach (var dialog in UserDialogs.Open)
                {
                    text.AppendLine($"dialog {dialog.Kind} \"{dialog.Title}\" \"{dialog.Message}\": {string.Join(" | ", dialog.Options)}");
                }
            }
            if (UserDialogs.Loading != null)
            {
                text.AppendLine($"loading \"{UserDialogs.Loading}\"");
            }
            return text.ToString();
        });

        /// <summary>Taps the visible element with this x:Name, else with this text (a button, a tappable view or anything inside one, a cell, a toolbar item).</summary>
        public static void Tap(string nameOrText) => HeadlessPlatform.RunOnMain(() => Match(nameOrText, i => i.Tap != null, "tappable").Tap());

        /// <summary>Types the text into the visible Entry or Editor with this x:Name, replacing what it held.</summary>
        public static void Type(string name, string text) => HeadlessPlatform.RunOnMain(() =>
        {
            var input = (InputView)Match(name, i => i.Element is InputView, "a text field").Element;
            Enabled(input, () => input.Text = text)();
        });

        /// <summary>Flips the visible Switch, SwitchCell or CheckBox with this x:Name or text; taps other toggles (ToggleButton).</summary>
        public static void Toggle(string nameOrText) => HeadlessPlatform.RunOnMain(() =>
        {
            var item = Match(nameOrText, i => i.Element is Switch || i.Element is SwitchCell || i.Element is CheckBox || i.Tap != null, "a toggle");
            Enabled(item.Element, item.Element switch
            {
                Switch s => () => s.IsToggled = !s.IsToggled,
                SwitchCell c => () => c.On = !c.On,
                CheckBox c => () => c.IsChecked = !c.IsChecked,
                _ => item.Tap,
            })();
        });

        /// <summary>Presses the back key as Android does: the top modal page or the main page handles it, else the modal page is popped.
        /// Returns false when nothing handled it (the app would go to the background).</summary>
        public static bool Back() => HeadlessPlatform.RunOnMain(() =>
        {
            var main = Application.Current?.MainPage ?? throw new InvalidOperationException("no page is shown");
            var modal = main.Navigation.ModalStack.LastOrDefault();
            if ((modal ?? main).SendBackButtonPressed())
            {
                return true;
            }
            if (modal != null)
            {
                main.Navigation.PopModalAsync();
            }
            return modal != null;
        });

        /// <summary>Answers the newest open dialog that has this option (any case); a prompt takes any text.</summary>
        public static void Answer(string optionOrText)
        {
            Dialog dialog;
            string option;
            lock (UserDialogs.Open)
            {
                dialog = UserDialogs.Open.LastOrDefault(d => d.Options.Any(o => string.Equals(o, optionOrText, StringComparison.OrdinalIgnoreCase)))
                    ?? UserDialogs.Open.LastOrDefault(d => d.Kind == DialogKind.Prompt)
                    ?? throw new InvalidOperationException($"no open dialog has '{optionOrText}'");
                option = dialog.Options.FirstOrDefault(o => string.Equals(o, optionOrText, StringComparison.OrdinalIgnoreCase)) ?? optionOrText;
            }
            HeadlessPlatform.RunOnMain(() => dialog.Answer(option));
        }

        /// <summary>The element of type T with this x:Name (StyleId, AutomationId, or the field holding a header/footer view) on the shown pages, visible or not; null if none.
        /// Read and change it on the main loop (HeadlessPlatform.RunOnMain).</summary>
        public static T Find<T>(string name) where T : Element
            => HeadlessPlatform.RunOnMain(() => (T)Walk(Presenter.ShownPages()).FirstOrDefault(i => i.Name == name && i.Element is T)?.Element);

        private static Item Match(string nameOrText, Func<Item, bool> fits, string what)
        {
            var shown = Walk(Presenter.ShownPages()).Where(i => i.Line != null).ToList();
            var found = shown.Where(i => i.Name == nameOrText).ToList();
            if (found.Count == 0)
            {
                found = shown.Where(i => string.Equals(i.Text, nameOrText, StringComparison.OrdinalIgnoreCase)).ToList();
            }
            if (found.Count == 0)
            {
                throw new InvalidOperationException($"'{nameOrText}' is not on the screen");
            }
            return found.FirstOrDefault(fits) ?? throw new InvalidOperationException($"'{nameOrText}' is not {what}");
        }

        private static Action Enabled(Element element, Action action) => () =>
        {
            if (Disabled(element))
            {
                throw new InvalidOperationException($"'{element.StyleId ?? Kind(element)}' is disabled");
            }
            action();
        };

        private static bool Disabled(Element element)
            => element is VisualElement v && !v.IsEnabled || element is Cell c && !c.IsEnabled || element is MenuItem m && !m.IsEnabled || Drawn?.Invoke(element)?.Disabled == true;

        private static string Kind(Element element) => element.GetType().Name.Split('`')[0];

        /// <summary>Every element of the shown pages, in screen order; those with a Line are visible and written.</summary>
        private static List<Item> Walk(List<Page> pages)
        {
            var items = new List<Item>();
            foreach (var tool in pages.SelectMany(p => p.ToolbarItems))
            {
                Add(items, tool, 0, true, tool.Text, null, Enabled(tool, ((IMenuItemController)tool).Activate));
            }
            if (pages.Count == 0)
            {
                return items;
            }
            var held = pages.SelectMany(Presenter.HeldViews).ToList();
            foreach (var (name, view) in held.Where(h => !h.Name.Contains("Footer")))
            {
                Visit(items, view, 0, null, false, name);
            }
            Visit(items, pages.Last(), 0, null, false);
            foreach (var (name, view) in held.Where(h => h.Name.Contains("Footer")))
            {
                Visit(items, view, 0, null, false, name);
            }
            return items;
        }

        private static void Visit(List<Item> items, Element element, int depth, Action tap, bool hidden, string heldName = null)
        {
            hidden |= element is VisualElement v && !v.IsVisible;
            var own = OwnTap(element);
            tap = own ?? tap;
            var name = heldName ?? element.StyleId ?? element.AutomationId;
            var toggled = element switch
            {
                SwitchCell c => c.On,
                CheckBox c => c.IsChecked,
                _ => element.GetType().GetProperty("IsToggled")?.GetValue(element) as bool?,
            };
            var (shown, text) = element switch
            {
                Label l => (!string.IsNullOrEmpty(l.Text ?? l.FormattedText?.ToString()) || name != null, l.Text ?? l.FormattedText?.ToString()),
                Button b => (true, b.Text),
                Image i => (tap != null || name != null || i.IsSet(VisualElement.IsVisibleProperty), (i.Source as FileImageSource)?.File),
                ImageButton i => (true, (i.Source as FileImageSource)?.File),
                Entry e => (true, e.IsPassword ? new string('*', e.Text?.Length ?? 0) : e.Text ?? ""),
                InputView i => (true, i.Text ?? ""),
                TextCell c => (true, c.Detail == null ? c.Text : $"{c.Text} / {c.Detail}"),
                SwitchCell c => (true, c.Text),
                ActivityIndicator a => (a.IsRunning, null),
                ListView or Switch or CheckBox => (true, null),
                Map m => (true, m.Region == null ? null : Invariant($"{m.Region.Center.Latitude}, {m.Region.Center.Longitude} span {m.Region.LatitudeDegrees}")),
                View d when Drawn?.Invoke(d) is { } drawn => (true, drawn.Text),
                Page or Cell => (false, null),
                _ => (name != null && (heldName != null || !(element is Layout) || own != null), null),
            };
            shown &= !hidden;
            Add(items, element, depth, shown, text, name, tap, toggled);
            depth += shown ? 1 : 0;
            switch (element)
            {
                case ListView list:
                    var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
                    for (var index = 0; index < cells.Count; index++)
                    {
                        var (row, cell) = (index, cells[index]);
                        Visit(items, cell, depth, Enabled(cell, () => list.NotifyRowTapped(row, cell)), hidden);
                    }
                    break;
                case TableView table:
                    foreach (var cell in table.Root.SelectMany(s => s))
                    {
                        Visit(items, cell, depth, Enabled(cell, () => ((ITableViewController)table).Model.RowSelected(cell)), hidden);
                    }
                    break;
                case Map map:
                    // A pin as the map draws it: its label and position, then its icon view; a tap on either taps the pin.
                    foreach (var pin in map.Pins.ToList())
                    {
                        Action pinTap = () => map.SendPinClicked(pin);
                        var line = hidden ? null : new string(' ', 2 * depth) + Invariant($"Pin \"{pin.Label}\" at {pin.Position.Latitude}, {pin.Position.Longitude} tap");
                        items.Add(new Item { Element = map, Text = pin.Label, Line = line, Tap = pinTap });
                        if (pin.Icon?.View is View icon)
                        {
                            Visit(items, icon, depth + 1, pinTap, hidden);
                        }
                    }
                    // A drawn polygon (the highlighted indoor entity): its outline.
                    foreach (var polygon in map.Polygons.ToList())
                    {
                        items.Add(new Item { Element = map, Line = hidden ? null : new string(' ', 2 * depth) + "Polygon " + string.Join("; ", polygon.Positions.Select(p => Invariant($"{p.Latitude}, {p.Longitude}"))) });
                    }
                    break;
                default:
                    foreach (var child in element.LogicalChildren.ToList())
                    {
                        Visit(items, child, depth, tap, hidden);
                    }
                    break;
            }
        }

        private static void Add(List<Item> items, Element element, int depth, bool shown, string text, string name, Action tap, bool? toggled = null)
        {
            string line = null;
            if (shown)
            {
                var count = element is ListView list ? $" ({((ITemplatedItemsView<Cell>)list).TemplatedItems.Count} items)" : "";
                var placeholder = element is InputView && string.IsNullOrEmpty(text) && element.GetType().GetProperty("Placeholder")?.GetValue(element) is string p && p != ""
                    ? $" placeholder \"{p}\"" : "";
                line = new string(' ', 2 * depth) + Kind(element) + (name == null ? "" : " #" + name) + (text == null ? "" : $" \"{text}\"") + count + placeholder
                    + (toggled == null ? "" : toggled.Value ? " on" : " off") + (Disabled(element) ? " disabled" : "")
                    + (tap == null || element is Button || element is ImageButton || element is MenuItem ? "" : " tap")
                    + (element is ActivityIndicator ? " running" : "");
            }
            items.Add(new Item { Element = element, Name = name, Text = text, Line = line, Tap = tap });
        }

        private static Action OwnTap(Element element)
        {
            switch (element)
            {
                case Button b:
                    return Enabled(b, () =>
                    {
                        b.SendPressed();
                        b.SendReleased();
                        b.SendClicked();
                    });
                case ImageButton b:
                    return Enabled(b, () =>
                    {
                        b.SendPressed();
                        b.SendReleased();
                        b.SendClicked();
                    });
                case View view when view.GestureRecognizers.OfType<TapGestureRecognizer>().Any():
                    return Enabled(view, () =>
                    {
                        foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                        {
                            tap.SendTapped(view);
                        }
                    });
                default:
                    return null;
            }
        }
    }
}
