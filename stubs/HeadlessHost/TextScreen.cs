// The phone's screen as text: the current page's title and visible texts and controls, numbered, and the
// commands a person's touches become (tap, type, pick, back, answer, open).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace HeadlessHost
{
    public sealed class TextScreen
    {
        sealed class Line
        {
            public Element Element;
            public string Text;
            public int Depth;
        }

        // Item views made from a CollectionView's ItemTemplate (there is no renderer to make them).
        static readonly ConditionalWeakTable<ItemsView, List<View>> realised = new ConditionalWeakTable<ItemsView, List<View>>();
        readonly List<Line> lines = new List<Line>();

        public const string Help = "commands: tap N | type N text | pick N item | back | answer text | open ViewModelName | quit";

        /// <summary>Shows the current page, numbering each line for the commands.</summary>
        public string Render()
        {
            lines.Clear();
            var page = HeadlessPlatform.CurrentPage;
            if (page == null)
                return "(no page)\n";
            var shown = new List<Page>();
            for (var p = (Element)page; p != null; p = p.Parent)
                if (p is Page parent)
                    shown.Insert(0, parent);
            foreach (var tabs in shown.OfType<TabbedPage>())
                foreach (var tab in tabs.Children)
                    Add(tab, $"[tab{(tab == tabs.CurrentPage ? "*" : "")}] {tab.Title}", 0);
            foreach (var item in shown.SelectMany(p => p.ToolbarItems))
                Add(item, $"[toolbar] {item.Text ?? ImageName(item.IconImageSource)}", 0);
            Walk(page, 0, null);
            var text = new StringBuilder($"== {page.Title} [{page.GetType().Name}] ==\n");
            for (var i = 0; i < lines.Count; i++)
                text.Append($"{i + 1,3} {new string(' ', lines[i].Depth * 2)}{lines[i].Text}\n");
            foreach (var dialog in HeadlessPlatform.Dialogs)
            {
                text.Append($"-- {(dialog.Message == null ? "action sheet" : "alert")}: {dialog.Title}\n");
                if (!string.IsNullOrEmpty(dialog.Message))
                    text.Append($"   {dialog.Message}\n");
                text.Append("   " + string.Join(" ", dialog.Buttons.Select(b => $"[{b}]")) + "   (answer with: answer TEXT)\n");
            }
            return text.ToString();
        }

        /// <summary>Carries out one command on the main thread; returns a message for the user, or null.</summary>
        public string Execute(string command)
        {
            var parts = command.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
                return null;
            var verb = parts[0].ToLowerInvariant();
            var rest = command.Trim().Substring(parts[0].Length).Trim();
            switch (verb)
            {
                case "back":
                    return Back();
                case "answer":
                    return Answer(rest);
                case "open":
                    Fire(() => AppWiring.Open(rest));
                    return null;
            }
            if (verb != "tap" && verb != "type" && verb != "pick")
                return Help;
            if (HeadlessPlatform.Dialogs.Count > 0)
                return "a dialog is open: answer it first";
            if (parts.Length < 2 || !int.TryParse(parts[1], out var number) || number < 1 || number > lines.Count)
                return $"no line {(parts.Length > 1 ? parts[1] : "")} on the screen";
            var element = lines[number - 1].Element;
            var argument = parts.Length > 2 ? parts[2] : string.Empty;
            switch (verb)
            {
                case "tap":
                    return Tap(element);
                case "type":
                    return Type(element, argument);
                default:
                    return Pick(element, argument);
            }
        }

        void Add(Element element, string text, int depth) => lines.Add(new Line { Element = element, Text = text, Depth = depth });

        /// <summary>Inside a list item (<paramref name="itemText"/> not null) plain labels go into the item's line, unless a
        /// tap gesture below the item's own view holds them.</summary>
        void Walk(Element element, int depth, List<string> itemText)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            var text = Describe(element);
            if (text != null)
            {
                if (itemText != null && element is Label && !IsTappable(element))
                    itemText.Add(text);
                else
                    Add(element, text + (element is VisualElement v && !v.IsEnabled ? " (disabled)" : ""), depth);
            }
            switch (element)
            {
                case ListView list:
                    var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
                    for (var i = 0; i < cells.Count; i++)
                        WalkItem(cells[i], list.SelectedItem != null && Equals(cells[i].BindingContext, list.SelectedItem), depth + 1);
                    return;
                case ItemsView items:
                    var selectable = items as SelectableItemsView;
                    foreach (var view in Realise(items))
                        WalkItem(view, selectable != null && (Equals(selectable.SelectedItem, view.BindingContext) || selectable.SelectedItems?.Contains(view.BindingContext) == true), depth + 1);
                    return;
                case Xamarin.Forms.Maps.Map map:
                    foreach (var pin in map.Pins)
                        Add(pin, $"[pin] {pin.Label} ({pin.Position.Latitude}, {pin.Position.Longitude})", depth);
                    return;
                case InputView _:
                    if (!string.IsNullOrEmpty(AppWiring.ErrorText(element)))
                        Add(null, $"  ! {AppWiring.ErrorText(element)}", depth);
                    return;
                case Label _:
                case Button _:
                case ImageButton _:
                case Picker _:
                case DatePicker _:
                case RadioButton _:
                    return;
            }
            var underTap = itemText != null && IsTappable(element) && !(element.Parent is Cell || element.Parent is ItemsView);
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
                Walk(child, depth, underTap ? null : itemText);
        }

        void WalkItem(Element item, bool selected, int depth)
        {
            var texts = new List<string>();
            var line = new Line { Element = item, Depth = depth };
            lines.Add(line);
            switch (item)
            {
                case ViewCell cell:
                    Walk(cell.View, depth + 1, texts);
                    break;
                case TextCell cell:
                    texts.Add(cell.Text);
                    texts.Add(cell.Detail);
                    break;
                default:
                    Walk(item, depth + 1, texts);
                    break;
            }
            line.Text = (selected ? "* " : "- ") + string.Join(" | ", texts.Where(t => !string.IsNullOrEmpty(t)));
        }

        static string Describe(Element element)
        {
            switch (element)
            {
                case Label label:
                    var text = label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(s => s.Text)) : label.Text;
                    return string.IsNullOrWhiteSpace(text) ? null : string.Join(" ", text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)).Trim();
                case Button button:
                    return $"[{(string.IsNullOrEmpty(button.Text) ? ImageName(button.ImageSource) : button.Text)}]";
                case ImageButton button:
                    return $"[image {ImageName(button.Source)}]";
                case Entry entry:
                    return $"Entry \"{(entry.IsPassword ? new string('*', entry.Text?.Length ?? 0) : entry.Text)}\" ({entry.Placeholder})";
                case Editor editor:
                    return $"Editor \"{editor.Text}\" ({editor.Placeholder})";
                case SearchBar search:
                    return $"Search \"{search.Text}\" ({search.Placeholder})";
                case Picker picker:
                    return $"Picker {picker.Title}: {(picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : "-")}  {{{string.Join(" | ", picker.Items)}}}";
                case DatePicker date:
                    return $"Date {date.Date:yyyy-MM-dd}";
                case CheckBox check:
                    return $"[{(check.IsChecked ? "x" : " ")}] checkbox";
                case Switch toggle:
                    return $"switch {(toggle.IsToggled ? "on" : "off")}";
                case RadioButton radio:
                    return $"({(radio.IsChecked ? "x" : " ")}) {(radio.Content is View ? radio.Value : radio.Content)}";
                case Image image when IsTappable(image):
                    return $"[image {ImageName(image.Source)}]";
                case ActivityIndicator busy when busy.IsRunning:
                    return "(busy)";
                case Refractored.XamForms.PullToRefresh.PullToRefreshLayout pull when pull.IsPullToRefreshEnabled:
                    return "[pull to refresh]";
                case WebView web when web.Source is UrlWebViewSource url:
                    return $"[web page {url.Url}] {PageText(url.Url)}";
                default:
                    return null;
            }
        }

        static readonly Dictionary<string, string> pageTexts = new Dictionary<string, string>();

        /// <summary>The text a web view shows for a page: the page loaded once, its tags left out.</summary>
        static string PageText(string url)
        {
            if (!pageTexts.TryGetValue(url, out var text))
            {
                try
                {
                    using (var client = new System.Net.Http.HttpClient())
                        text = System.Text.RegularExpressions.Regex.Replace(client.GetStringAsync(url).GetAwaiter().GetResult(), "<[^>]*>|\\s+", " ").Trim();
                }
                catch (Exception exception)
                {
                    text = $"(not loaded: {exception.Message})";
                }
                pageTexts[url] = text;
            }
            return text;
        }

        static bool IsTappable(Element element) => element is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();

        static string ImageName(ImageSource source) =>
            source is FileImageSource file ? file.File : source is UriImageSource uri ? uri.Uri?.ToString() : source?.GetType().Name ?? "image";

        /// <summary>
        /// A view is made for every item at once, where the Android renderer makes views only for
        /// rows scrolled into sight and recycles them.
        /// </summary>
        static List<View> Realise(ItemsView items)
        {
            var source = items.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            if (realised.TryGetValue(items, out var views) && views.Select(v => v.BindingContext).SequenceEqual(source))
                return views;
            foreach (var old in views ?? new List<View>())
                items.RemoveLogicalChild(old);
            views = new List<View>();
            foreach (var item in source)
            {
                var template = items.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, items) : items.ItemTemplate;
                var view = template?.CreateContent() as View ?? new Label { Text = item?.ToString() };
                view.BindingContext = item;
                items.AddLogicalChild(view);
                views.Add(view);
            }
            realised.AddOrUpdate(items, views);
            return views;
        }

        /// <summary>A tap reaches the control itself, else the nearest tap gesture, list row or list item around it.</summary>
        static string Tap(Element element)
        {
            switch (element)
            {
                case ToolbarItem item:
                    ((IMenuItemController)item).Activate();
                    return null;
                case Page tab when tab.Parent is TabbedPage tabs:
                    tabs.CurrentPage = tab;
                    return null;
            }
            if (element is VisualElement visual && !visual.IsEnabled)
                return "that is disabled";
            switch (element)
            {
                // Only Clicked is sent; Android's renderer also sends Pressed and Released around
                // a touch.
                case Button button:
                    ((IButtonController)button).SendClicked();
                    return null;
                case ImageButton button:
                    button.SendClicked();
                    return null;
                case CheckBox check:
                    check.IsChecked = !check.IsChecked;
                    return null;
                case Switch toggle:
                    toggle.IsToggled = !toggle.IsToggled;
                    return null;
                case RadioButton radio:
                    radio.IsChecked = true;
                    return null;
                case Refractored.XamForms.PullToRefresh.PullToRefreshLayout pull:
                    pull.IsRefreshing = true;
                    pull.RefreshCommand?.Execute(null);
                    return null;
                case InputView _:
                    return "use: type N text";
                case Picker _:
                case DatePicker _:
                    return "use: pick N item";
            }
            for (var e = element; e != null && !(e is Page); e = e.Parent)
            {
                if (e is VisualElement v && !v.IsEnabled)
                    return "that is disabled";
                if (IsTappable(e))
                {
                    foreach (var gesture in ((View)e).GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                        gesture.SendTapped((View)e);
                    return null;
                }
                if (e is Cell cell && cell.Parent is ListView list)
                {
                    list.NotifyRowTapped(((ITemplatedItemsView<Cell>)list).TemplatedItems.GetGlobalIndexOfItem(cell.BindingContext), cell);
                    return null;
                }
                if (e is View view && e.Parent is SelectableItemsView items && realised.TryGetValue(items, out var views) && views.Contains(view))
                {
                    if (items.SelectionMode == SelectionMode.Single)
                        items.SelectedItem = view.BindingContext;
                    else if (items.SelectionMode == SelectionMode.Multiple && !items.SelectedItems.Remove(view.BindingContext))
                        items.SelectedItems.Add(view.BindingContext);
                    return null;
                }
            }
            return "nothing to tap there";
        }

        static string Type(Element element, string text)
        {
            if (!(element is InputView input))
                return "that is not a text field";
            if (!input.IsEnabled || input.IsReadOnly)
                return "that field takes no typing";
            var controller = (IElementController)input;
            // The whole text goes in as one change between focusing and unfocusing. TextChanged
            // therefore fires once, where typing on Android changes Text at each key. Completed is
            // not sent.
            controller.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
            input.Text = text.Length > input.MaxLength ? text.Substring(0, input.MaxLength) : text;
            controller.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
            return null;
        }

        static string Pick(Element element, string item)
        {
            switch (element)
            {
                // The choice is set at once; Android's picker would first open a dialog listing
                // the items.
                case Picker picker when picker.IsEnabled:
                    var index = picker.Items.ToList().FindIndex(i => string.Equals(i, item, StringComparison.OrdinalIgnoreCase));
                    if (index < 0 && int.TryParse(item, out var number) && number >= 1 && number <= picker.Items.Count)
                        index = number - 1;
                    if (index < 0)
                        return $"no item \"{item}\" in that picker";
                    picker.SelectedIndex = index;
                    return null;
                case DatePicker date when date.IsEnabled:
                    if (!DateTime.TryParse(item, out var day))
                        return "give a date, e.g. 2024-01-31";
                    date.Date = day;
                    return null;
                default:
                    return "that is not a picker";
            }
        }

        /// <summary>Android's back key: the top modal page, else the main page, may handle it; a modal page is popped otherwise.</summary>
        static string Back()
        {
            var navigation = Application.Current?.MainPage?.Navigation;
            var modal = navigation?.ModalStack.LastOrDefault();
            if (modal != null)
            {
                if (!modal.SendBackButtonPressed())
                    Fire(() => navigation.PopModalAsync());
                return null;
            }
            // When no modal page is open and the main page does not handle the key, Android would
            // pass it to the activity and leave the app. Here only a message comes back.
            return Application.Current?.MainPage?.SendBackButtonPressed() == true ? null : "(back would leave the app)";
        }

        static string Answer(string text)
        {
            var dialog = HeadlessPlatform.Dialogs.FirstOrDefault();
            if (dialog == null)
                return "no dialog is open";
            var button = dialog.Buttons.FirstOrDefault(b => string.Equals(b, text, StringComparison.OrdinalIgnoreCase))
                ?? (int.TryParse(text, out var number) && number >= 1 && number <= dialog.Buttons.Count ? dialog.Buttons[number - 1] : null);
            if (button == null)
                return "answer with one of: " + string.Join(", ", dialog.Buttons);
            dialog.Answer(button);
            return null;
        }

        /// <summary>Runs an async step on the main thread as async void (so the pump waits for it).</summary>
        static void Fire(Func<Task> step) => HeadlessPlatform.Dispatcher.Enqueue(async () =>
        {
            try
            {
                await step();
            }
            catch (Exception exception)
            {
                Console.WriteLine($"[error] {exception.GetBaseException().Message}");
            }
        });
    }
}
