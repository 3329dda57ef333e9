// Stand-in for the phone's screen: prints the page on top as numbered text rows after each change,
// with the popups (Rg.Plugins.Popup) above it, and reads commands from a line reader: tap N,
// type N text, pick N item, menu, back, offline, online (the network, Xamarin.Essentials'
// Connectivity), quit. Alerts, prompts, action sheets and dialogs of the user-dialog stand-in are
// shown and answered here. A list that the user can pull down to refresh has a [refresh] row; a web
// view's page, once loaded, raises Navigated and answers the few scripts the apps send (WalkWeb).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Taldara.Components.XamarinForms.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Device
{
    public class Screen
    {
        class Row
        {
            public string Text;
            public Action Tap;
            public Action<string> Type;
            public Action<string> Pick;
        }

        class Dialog
        {
            public string Title, Message;
            public string[] Buttons;
            public bool HasText;
            public string Text;
            public TaskCompletionSource<(int, string)> Answer = new TaskCompletionSource<(int, string)>();
        }

        class WebPage
        {
            public (WebViewSource, string, string) Loaded;
            public string Html;
        }

        readonly Application _App;
        readonly TextWriter _Out;
        readonly Queue<Dialog> _Dialogs = new Queue<Dialog>();
        // The pages that web views load from an address, by address (null while loading).
        readonly Dictionary<string, string> _Loaded = new Dictionary<string, string>();
        // The page that each web view shows, as the scripts run on it have changed it.
        readonly ConditionalWeakTable<WebView, WebPage> _Pages = new ConditionalWeakTable<WebView, WebPage>();
        List<Row> _Rows = new List<Row>();
        string _Shown;
        Page _ShownPage;
        bool _Quit;

        public static Screen Current { get; private set; }

        public Screen(Application app, TextWriter output = null)
        {
            _App = app;
            _Out = output ?? Console.Out;
            Current = this;
            MessagingCenter.Subscribe<Page, AlertArguments>(this, "Xamarin.SendAlert", async (_, a) =>
            {
                var buttons = a.Cancel == null ? new[] { a.Accept } : a.Accept == null ? new[] { a.Cancel } : new[] { a.Accept, a.Cancel };
                var (index, _) = await AskAsync(a.Title, a.Message, buttons);
                a.SetResult(a.Accept != null && index == 0);
            });
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, "Xamarin.ShowActionSheet", async (_, a) =>
            {
                var buttons = a.Buttons.Concat(new[] { a.Destruction, a.Cancel }).Where(b => b != null).ToArray();
                var (index, _) = await AskAsync(a.Title, null, buttons);
                a.SetResult(buttons[index]);
            });
            MessagingCenter.Subscribe<Page, PromptArguments>(this, "Xamarin.SendPrompt", async (_, a) =>
            {
                var (index, text) = await AskAsync(a.Title, a.Message, new[] { a.Accept, a.Cancel }, true, a.InitialValue);
                a.SetResult(index == 0 ? text : null);
            });
        }

        /// <summary>Shows a dialog and waits for the answer: the index of the button tapped and the text typed.</summary>
        public Task<(int Index, string Text)> AskAsync(string title, string message, string[] buttons, bool hasText = false, string text = null)
        {
            var dialog = new Dialog { Title = title, Message = message, Buttons = buttons, HasText = hasText, Text = text };
            _Dialogs.Enqueue(dialog);
            return dialog.Answer.Task;
        }

        /// <summary>Runs the main loop, reading commands from the reader, until quit or the end of its input.</summary>
        public void Run(TextReader input)
        {
            bool ended = false;
            var reader = new Thread(() =>
            {
                string line;
                while ((line = input.ReadLine()) != null)
                {
                    var command = line;
                    var done = new ManualResetEventSlim();
                    DeviceHost.Post(() => { Execute(command); done.Set(); });
                    done.Wait();
                    Thread.Sleep(300);
                }
                ended = true;
            }) { IsBackground = true };
            reader.Start();
            DeviceHost.RunUntil(() => _Quit || ended, null, Refresh);
            Refresh();
        }

        /// <summary>Prints the screen when it changed since it was last printed.</summary>
        public void Refresh()
        {
            var text = Render();
            if (text == _Shown)
                return;
            _Shown = text;
            _Out.WriteLine(text);
            _Out.Flush();
        }

        public string Render()
        {
            _Rows = new List<Row>();
            var sb = new StringBuilder();
            if (_Dialogs.Count > 0)
            {
                var dialog = _Dialogs.Peek();
                sb.AppendLine("=== " + dialog.Title);
                if (!string.IsNullOrEmpty(dialog.Message))
                    sb.AppendLine(dialog.Message);
                if (dialog.HasText)
                    Add(sb, "[entry] " + dialog.Text, type: t => dialog.Text = t);
                for (int i = 0; i < dialog.Buttons.Length; i++)
                {
                    int index = i;
                    Add(sb, "[button] " + dialog.Buttons[i], () => { _Dialogs.Dequeue(); dialog.Answer.SetResult((index, dialog.Text)); });
                }
                return sb.ToString();
            }
            var page = TopPage();
            // What a renderer does when it shows a page: the page's pending alerts are then sent.
            foreach (var shown in new[] { _App.MainPage, page }.Where(p => p != null))
                shown.IsPlatformEnabled = true;
            if (page != _ShownPage)
            {
                _ShownPage?.SendDisappearing();
                _ShownPage = page;
                page?.SendAppearing();
            }
            if (_Dialogs.Count > 0)
                return Render();
            // The shell's flyout while it is open (command menu): its items, as its renderer lists them.
            if (_App.MainPage is Shell open && open.FlyoutIsPresented)
            {
                sb.AppendLine("=== Menu");
                foreach (var element in ((IShellController)open).GenerateFlyoutGrouping().SelectMany(group => group))
                {
                    var text = (element as BaseShellItem)?.Title ?? (element as MenuItem)?.Text;
                    if (!string.IsNullOrEmpty(text))
                        Add(sb, "[menu] " + text, () => ((IShellController)open).OnFlyoutItemSelected(element));
                }
                return sb.ToString();
            }
            sb.AppendLine("=== " + (page?.Title ?? page?.GetType().Name ?? "(no page)"));
            if (_App.MainPage is Shell shell && shell.CurrentItem != null && shell.CurrentItem.Items.Count > 1)
                foreach (var section in shell.CurrentItem.Items)
                {
                    var s = section;
                    Add(sb, "[tab] " + section.Title + (section == shell.CurrentItem.CurrentItem ? " *" : ""), () => shell.CurrentItem.CurrentItem = s);
                }
            if (_App.MainPage is TabbedPage tabbed && tabbed.Navigation.ModalStack.Count == 0)
                foreach (var child in tabbed.Children)
                {
                    var c = child;
                    Add(sb, "[tab] " + child.Title + (child == tabbed.CurrentPage ? " *" : ""), () => tabbed.CurrentPage = c);
                }
            if (page != null)
            {
                foreach (var item in page.ToolbarItems)
                {
                    var i = item;
                    Add(sb, "[toolbar] " + item.Text, () => ((IMenuItemController)i).Activate());
                }
                Walk(page, sb);
            }
            // The popups lie above the page, the last one on top.
            foreach (var popup in PopupNavigation.Instance.PopupStack)
            {
                popup.IsPlatformEnabled = true;
                sb.AppendLine("--- " + (popup.Title ?? popup.GetType().Name));
                Walk(popup, sb);
            }
            return sb.ToString();
        }

        void Add(StringBuilder sb, string text, Action tap = null, Action<string> type = null, Action<string> pick = null)
        {
            _Rows.Add(new Row { Text = text, Tap = tap, Type = type, Pick = pick });
            sb.Append(_Rows.Count).Append(". ").AppendLine(text);
        }

        Page TopPage()
        {
            Page page = _App.MainPage;
            var modal = page?.Navigation.ModalStack.LastOrDefault();
            return Inner(modal ?? page);
        }

        static Page Inner(Page page) => page switch
        {
            // A shell content's page is made when it is first shown, as its renderer would.
            Shell shell => shell.CurrentPage ?? (shell.CurrentItem?.CurrentItem?.CurrentItem as IShellContentController)?.GetOrCreateContent(),
            NavigationPage navigation => Inner(navigation.CurrentPage),
            TabbedPage tabbed => Inner(tabbed.CurrentPage),
            FlyoutPage flyout => Inner(flyout.Detail),
            _ => page,
        };

        void Walk(Element element, StringBuilder sb)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            switch (element)
            {
                case Label label:
                    var text = label.FormattedText?.ToString() ?? label.Text;
                    if (!string.IsNullOrWhiteSpace(text))
                        Add(sb, text + ColorOf(label), TapOf(label));
                    return;
                case Button button:
                    Add(sb, "[button] " + button.Text, () => { if (button.IsEnabled) button.SendClicked(); });
                    return;
                case Entry entry:
                    Add(sb, "[entry] " + entry.Placeholder + ": " + entry.Text, type: t => { entry.Text = t; entry.SendCompleted(); });
                    return;
                case Editor editor:
                    Add(sb, "[editor] " + editor.Placeholder + ": " + editor.Text, type: t => editor.Text = t);
                    return;
                case WebView web:
                    WalkWeb(web, sb);
                    return;
                case SearchBar search:
                    Add(sb, "[search] " + search.Placeholder + ": " + search.Text, type: t => { search.Text = t; search.OnSearchButtonPressed(); });
                    return;
                case Switch toggle:
                    Add(sb, "[switch] " + (toggle.IsToggled ? "on" : "off"), () => toggle.IsToggled = !toggle.IsToggled);
                    return;
                case CheckBox check:
                    Add(sb, "[checkbox] " + (check.IsChecked ? "x" : " "), () => check.IsChecked = !check.IsChecked);
                    return;
                case Picker picker:
                    var selected = picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : "";
                    Add(sb, "[picker] " + picker.Title + ": " + selected + " (" + string.Join(" | ", picker.Items) + ")",
                        pick: p => picker.SelectedIndex = IndexOf(picker.Items, p));
                    return;
                // The phone's date dialog takes the focus while it is open and gives it back when it closes.
                case DatePicker date:
                    Add(sb, "[date] " + date.Date.ToString("yyyy-MM-dd"), pick: p =>
                    {
                        date.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
                        date.Date = DateTime.Parse(p);
                        date.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
                    });
                    return;
                case ImageButton imageButton:
                    Add(sb, "[imagebutton] " + (imageButton.Source as FileImageSource)?.File, () => { if (imageButton.IsEnabled) imageButton.SendClicked(); });
                    return;
                // A tappable image (e.g. the arrow of a selection field that has no text yet).
                case Image image when TapOf(image) is Action tapImage:
                    Add(sb, "[image]", tapImage);
                    return;
                // A pull on the view runs its command, unless the command can't execute now.
                case RefreshView refresh when refresh.Command != null:
                    Add(sb, "[refresh]", () => refresh.SetValueFromRenderer(RefreshView.IsRefreshingProperty, true));
                    break;
                case ListView list:
                    WalkItems(list, sb);
                    return;
                case ItemsView items:
                    WalkItems(items, sb);
                    return;
            }
            int rows = _Rows.Count;
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
                Walk(child, sb);
            // A tappable field whose label is still empty (e.g. a choice not made yet) is a row of its own,
            // beside its image button if it has one.
            if (element is View field && field.GestureRecognizers.OfType<TapGestureRecognizer>().Any() && _Rows.Skip(rows).All(row => row.Text.StartsWith("[imagebutton]")))
                Add(sb, "[field]", TapOf(field));
        }

        static readonly Regex _Hidden = new Regex(@"<(head|style)\b.*?</\1>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        static readonly Regex _Choice = new Regex(@"<(\w+)[^>]*\bonclick=""[^""]*invokeAction\('([^']*)'\)[^""]*""[^>]*>(.*?)</\1>", RegexOptions.Singleline | RegexOptions.IgnoreCase);

        /// <summary>
        /// The text of the page that a web view shows: its HTML, or the file or address it loads. An element
        /// whose click calls the app's script bridge (invokeAction('…')) is a [link] row whose tap hands that
        /// text to the view's InvokeAction (HybridWebView), as the Android renderer's bridge does.
        /// </summary>
        void WalkWeb(WebView web, StringBuilder sb)
        {
            var html = (web.Source as HtmlWebViewSource)?.Html;
            var url = (web.Source as HtmlWebViewSource)?.BaseUrl;
            if (web.Source is UrlWebViewSource { Url: { Length: > 0 } address })
            {
                Add(sb, "[web] " + address);
                html = Load(url = address);
            }
            html = _Hidden.Replace(Navigate(web, html, url) ?? "", "");
            var invoke = web.GetType().GetMethod("InvokeAction", new[] { typeof(string) });
            int at = 0;
            foreach (Match choice in _Choice.Matches(html))
            {
                AddText(sb, html.Substring(at, choice.Index - at));
                var data = WebUtility.HtmlDecode(choice.Groups[2].Value);
                Add(sb, "[link] " + TextOf(choice.Groups[3].Value), invoke == null ? null : () => invoke.Invoke(web, new object[] { data }));
                at = choice.Index + choice.Length;
            }
            AddText(sb, html.Substring(at));
        }

        /// <summary>
        /// The page that a web view shows, as its scripts have changed it. A page newly loaded gets the view's
        /// script evaluator (WebViewExtensions), and the view's Navigated is raised, as the renderer does once
        /// the page has loaded.
        /// </summary>
        string Navigate(WebView web, string html, string url)
        {
            if (html == null)
                return null;
            if (_Pages.TryGetValue(web, out var page) && page.Loaded == (web.Source, url, html))
                return page.Html;
            _Pages.AddOrUpdate(web, page = new WebPage { Loaded = (web.Source, url, html), Html = html });
            web.SetJavascriptEvaluator(script => Task.FromResult(Evaluate(page, script)));
            var navigated = new WebNavigatedEventArgs(WebNavigationEvent.NewPage, web.Source, url, WebNavigationResult.Success);
            DeviceHost.Post(() => ((IWebViewController)web).SendNavigated(navigated));
            return html;
        }

        static readonly Regex _Title = new Regex(@"<title[^>]*>(.*?)</title>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        static readonly Regex _SetInnerHtml = new Regex(@"^\s*document\.getElementById\((['""])(.*?)\1\)\.innerHTML\s*=\s*(['""])(.*)\3\s*;?\s*$", RegexOptions.Singleline);

        /// <summary>
        /// The scripts that the apps send to a page: document.title (the text of its title) and an element's
        /// innerHTML set by its id (its text on the page). Nothing more of JavaScript: any other script gives null.
        /// </summary>
        static string Evaluate(WebPage page, string script)
        {
            if (script.Trim() == "document.title")
                return TextOf(_Title.Match(page.Html).Groups[1].Value);
            var set = _SetInnerHtml.Match(script);
            if (!set.Success)
                return null;
            var element = new Regex(@"(<(\w+)[^>]*\bid=[""']" + Regex.Escape(set.Groups[2].Value) + @"[""'][^>]*>).*?(</\2>)", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            page.Html = element.Replace(page.Html, m => m.Groups[1].Value + set.Groups[4].Value + m.Groups[3].Value, 1);
            return set.Groups[4].Value;
        }

        void AddText(StringBuilder sb, string html)
        {
            foreach (var line in TextOf(html).Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0))
                Add(sb, line);
        }

        static string TextOf(string html)
            => WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(html, @"<(br|/?(p|div|li|tr|h\d|ul|ol|table|script))\b[^>]*>", "\n", RegexOptions.IgnoreCase), "<[^>]*>", "")).Trim();

        /// <summary>The text of a file, or of an address read once in the background (null until it is read).</summary>
        string Load(string url)
        {
            if (_Loaded.TryGetValue(url, out var text))
                return text;
            if (File.Exists(url))
                return _Loaded[url] = File.ReadAllText(url);
            _Loaded[url] = null;
            if (Uri.TryCreate(url, UriKind.Absolute, out var uri) && uri.Scheme.StartsWith("http"))
                Task.Run(async () =>
                {
                    string page;
                    try { page = await new HttpClient().GetStringAsync(uri); }
                    catch (HttpRequestException e) { page = "(" + e.Message + ")"; }
                    DeviceHost.Post(() => _Loaded[url] = page);
                });
            return null;
        }

        void WalkItems(ListView list, StringBuilder sb)
        {
            // A pull on the list runs its refresh command, unless the command can't execute now.
            if (list.IsPullToRefreshEnabled && list.RefreshCommand != null)
                Add(sb, "[refresh]", () => ((IListViewController)list).SendRefreshing());
            int index = 0;
            foreach (var item in Flatten(list.ItemsSource, list.IsGroupingEnabled))
            {
                var template = list.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, list) : list.ItemTemplate;
                var content = template?.CreateContent();
                if (content is Cell cell)
                    cell.BindingContext = item;
                int i = index++;
                // A tap on the row also reaches a tap gesture recognizer of the cell's view, as on a phone.
                var cellTap = (content as ViewCell)?.View?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
                Add(sb, "[item] " + Describe(content, item), () => { list.NotifyRowTapped(i, content as Cell); cellTap?.SendTapped(((ViewCell)content).View); });
                Toggles((content as ViewCell)?.View ?? content as Element, sb, null);
            }
        }

        void WalkItems(ItemsView items, StringBuilder sb)
        {
            foreach (var item in Flatten(items.ItemsSource, items is GroupableItemsView g && g.IsGrouped))
            {
                var template = items.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, items) : items.ItemTemplate;
                var content = template?.CreateContent() as View;
                if (content != null)
                    content.BindingContext = item;
                var it = item;
                Add(sb, "[item] " + Describe(content, item), () =>
                {
                    if (items is SelectableItemsView selectable && selectable.SelectionMode != SelectionMode.None)
                        selectable.SelectedItem = it;
                    else TapOf(content)?.Invoke();
                });
                Toggles(content, sb, null);
            }
        }

        /// <summary>
        /// The on/off controls inside an item (a Switch, a CheckBox, or a platform check box with an
        /// IsToggled or IsChecked property) and its tappable elements below the item's own view, each
        /// on a row of its own under the item.
        /// </summary>
        void Toggles(Element element, StringBuilder sb, Element root)
        {
            if (element == null || element is VisualElement visual && !visual.IsVisible)
                return;
            var toggled = new[] { "IsToggledProperty", "IsCheckedProperty" }.Select(name => element.GetType().GetField(name, BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)?.GetValue(null)).OfType<BindableProperty>().FirstOrDefault();
            if (toggled != null)
            {
                Add(sb, "  [toggle] " + element.AutomationId + ": " + ((bool)element.GetValue(toggled) ? "on" : "off"), () => element.SetValue(toggled, !(bool)element.GetValue(toggled)));
                return;
            }
            if (root != null && element is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() is TapGestureRecognizer tap)
                Add(sb, "  [tap] " + Describe(view, null), () => tap.SendTapped(view));
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
                Toggles(child, sb, root ?? element);
        }

        static IEnumerable<object> Flatten(IEnumerable source, bool grouped)
        {
            if (source == null)
                yield break;
            foreach (var item in source)
            {
                if (grouped && item is IEnumerable group && !(item is string))
                    foreach (var inner in group)
                        yield return inner;
                else yield return item;
            }
        }

        static string Describe(object content, object item)
        {
            var texts = new List<string>();
            void Collect(Element e)
            {
                if (e is VisualElement v && !v.IsVisible)
                    return;
                if (e is Label l && !string.IsNullOrWhiteSpace(l.FormattedText?.ToString() ?? l.Text))
                    texts.Add(l.FormattedText?.ToString() ?? l.Text);
                if (e is TextCell tc)
                    texts.AddRange(new[] { tc.Text, tc.Detail }.Where(t => !string.IsNullOrWhiteSpace(t)));
                if (e != null)
                    foreach (var c in ((IElementController)e).LogicalChildren)
                        Collect(c);
            }
            Collect(content as Element);
            return texts.Count > 0 ? string.Join(" | ", texts) : item?.ToString();
        }

        /// <summary>
        /// The colour of an icon label that is a dot (the icon font's circle glyph), by its name (e.g. Red), else as
        /// hex, after the dot: the apps show a result so (e.g. the inbreeding degree).
        /// </summary>
        static string ColorOf(Label label)
        {
            if (label.Text != "\uf111" || label.TextColor == Color.Default)
                return "";
            var named = typeof(Color).GetFields(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(field => field.FieldType == typeof(Color) && (Color)field.GetValue(null) == label.TextColor);
            return " " + (named?.Name ?? label.TextColor.ToHex());
        }

        /// <summary>The tap of the nearest element, from the element up, that has a tap gesture recognizer.</summary>
        static Action TapOf(Element element)
        {
            for (var e = element; e != null && !(e is Page); e = e.Parent)
                if (e is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() is TapGestureRecognizer tap)
                    return () => tap.SendTapped(view);
            return null;
        }

        static int IndexOf(IList<string> items, string text)
        {
            int index = items.IndexOf(text);
            return index >= 0 ? index : int.TryParse(text, out var n) ? n - 1 : -1;
        }

        /// <summary>Carries out one command line on the main loop.</summary>
        public void Execute(string line)
        {
            var parts = (line ?? "").Trim().Split(' ', 3);
            Render();
            Row row = null;
            if (parts.Length > 1 && int.TryParse(parts[1], out var n) && n >= 1 && n <= _Rows.Count)
                row = _Rows[n - 1];
            switch (parts[0])
            {
                case "tap" when row?.Tap != null:
                    row.Tap();
                    break;
                case "type" when row?.Type != null:
                    row.Type(parts.Length > 2 ? parts[2] : "");
                    break;
                case "pick" when row?.Pick != null:
                    row.Pick(parts.Length > 2 ? parts[2] : "");
                    break;
                case "offline":
                case "online":
                    Connectivity.Switch(parts[0] == "online");
                    break;
                case "menu" when _App.MainPage is Shell flyout:
                    flyout.FlyoutIsPresented = !flyout.FlyoutIsPresented;
                    break;
                case "back":
                    Back();
                    break;
                case "quit":
                    _Quit = true;
                    break;
                case "":
                    break;
                default:
                    _Out.WriteLine("? tap N | type N text | pick N item | menu | back | offline | online | quit");
                    break;
            }
        }

        void Back()
        {
            var main = _App.MainPage;
            if (main == null)
                return;
            if (main is Shell { FlyoutIsPresented: true } flyout)
            {
                flyout.FlyoutIsPresented = false;
                return;
            }
            if (PopupNavigation.Instance.PopupStack.LastOrDefault() is PopupPage popup)
            {
                if (!popup.SendBackButtonPressed())
                    PopupNavigation.Instance.PopAsync();
                return;
            }
            if (main.Navigation.ModalStack.Count > 0)
            {
                if (!main.Navigation.ModalStack.Last().SendBackButtonPressed())
                    main.Navigation.PopModalAsync();
                return;
            }
            // A shell page's back arrow runs the page's back button command, as the shell's toolbar does.
            if (main is Shell && Shell.GetBackButtonBehavior(TopPage())?.Command is ICommand back)
                back.Execute(null);
            else if (!main.SendBackButtonPressed())
            {
                var page = TopPage();
                if (page?.Navigation.NavigationStack.Count > 1)
                    page.Navigation.PopAsync();
            }
        }
    }
}
