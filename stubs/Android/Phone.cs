// Stand-in for the phone (part of the Android host stand-in, stubs/Android): Android's part of
// running the app. It creates the activity's renderers for the web views of the page shown, prints
// that page as text, and takes the player's input a line at a time:
//   screen | tap <x:Name or visible text> | type <x:Name> <text> | back | js <method> [args]
//   link <url> | pause | resume | quit
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.OS;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Android
{
    public class Phone
    {
        readonly FormsAppCompatActivity _activity;
        readonly Dictionary<Xamarin.Forms.WebView, WebViewRenderer> _renderers = new Dictionary<Xamarin.Forms.WebView, WebViewRenderer>();
        readonly List<string> _opened = new List<string>();
        readonly List<string> _toasts = new List<string>();
        /// <summary>What the page's script got back from its last call to the app.</summary>
        object _returned;
        VisualElement _focused;

        /// <summary>Android starts the app: it creates the activity and calls OnCreate.</summary>
        public Phone(FormsAppCompatActivity activity)
        {
            _activity = activity;
            // The phone's language and region: CALVAVIO_PHONE_LOCALE, by default en-US.
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Globalization.CultureInfo.CurrentCulture =
                new System.Globalization.CultureInfo(Environment.GetEnvironmentVariable("CALVAVIO_PHONE_LOCALE") ?? "en-US");
            // Addresses opened through Forms are only recorded here. Run prints them and clears
            // the list after each input line, where Android would hand them to the browser.
            Xamarin.Forms.Forms.UriOpened += uri => _opened.Add(uri.ToString());
            // A toast stays in the list until the next screen is printed, and Run then clears it,
            // instead of fading after a set time as on Android.
            MessagingCenter.Subscribe<object, string>(this, "PLEE.Toast", (sender, text) => _toasts.Add(text));
            _activity.Create(new Bundle());
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
        }

        public FormsAppCompatActivity Activity => _activity;

        /// <summary>The addresses opened outside the app (the browser), oldest first.</summary>
        public IReadOnlyList<string> OpenedOutside => _opened;

        /// <summary>The toasts shown, oldest first.</summary>
        public IReadOnlyList<string> Toasts => _toasts;

        public Page CurrentPage
        {
            get
            {
                Page page = _activity.FormsApplication?.MainPage;
                if (page == null)
                    return null;
                if (page.Navigation.ModalStack.Count > 0)
                    return Top(page.Navigation.ModalStack.Last());
                return Top(page);
            }
        }

        static Page Top(Page page) => page switch
        {
            MasterDetailPage m => m.IsPresented ? Top(m.Master) : Top(m.Detail),
            NavigationPage n => Top(n.CurrentPage),
            _ => page,
        };

        Page _shownPage;

        /// <summary>
        /// Runs the app's work until it is quiet, creating renderers for the web views shown and
        /// telling pages when they appear and disappear.
        /// </summary>
        public void Settle(int quietMilliseconds = 150)
        {
            for (int i = 0; i < 100; i++)
            {
                Looper.MainLooper.RunPending(TimeSpan.FromMilliseconds(quietMilliseconds));
                bool changed = AttachRenderers();
                Page main = _activity.FormsApplication?.MainPage;
                Page shown = main == null ? null : main.Navigation.ModalStack.Count > 0 ? Top(main.Navigation.ModalStack.Last()) : Top(main is MasterDetailPage m ? m.Detail : main);
                if (shown != _shownPage)
                {
                    _shownPage?.SendDisappearing();
                    _shownPage = shown;
                    shown?.SendAppearing();
                    changed = true;
                }
                if (!changed)
                    return;
            }
        }

        bool AttachRenderers()
        {
            bool attached = false;
            var shown = new List<Page> { _activity.FormsApplication?.MainPage };
            shown.AddRange(_activity.FormsApplication?.MainPage?.Navigation.ModalStack ?? new List<Page>());
            foreach (Element e in shown.Where(p => p != null).SelectMany(Descendants).ToList())
            {
                if (e is VisualElement visual && !visual.IsPlatformEnabled)
                {
                    visual.IsPlatformEnabled = true;
                    attached = true;
                }
                if (e is Xamarin.Forms.WebView web && !_renderers.ContainsKey(web))
                {
                    Type type = Registrar.Registered.GetHandlerType(web.GetType()) ?? typeof(WebViewRenderer);
                    // Only web views get a renderer. Every other element is only marked
                    // platform-enabled above, where Android's Forms backend creates a renderer and
                    // a native view for each element.
                    var renderer = (WebViewRenderer)Activator.CreateInstance(type, (Android.Content.Context)_activity);
                    _renderers[web] = renderer;
                    renderer.SetElement(web);
                    attached = true;
                }
            }
            return attached;
        }

        static IEnumerable<Element> Descendants(Element root)
        {
            yield return root;
            IEnumerable<Element> children = root switch
            {
                MasterDetailPage m => new Element[] { m.Master, m.Detail },
                NavigationPage n => n.Navigation.NavigationStack,
                _ => ((IElementController)root).LogicalChildren,
            };
            foreach (Element child in children.Where(c => c != null))
                foreach (Element e in Descendants(child))
                    yield return e;
        }

        static bool Shown(Element e)
        {
            for (Element x = e; x != null; x = x.Parent)
                if (x is VisualElement v && !v.IsVisible)
                    return false;
            return true;
        }

        /// <summary>The web view renderer of the page shown.</summary>
        public WebViewRenderer WebViewShown => CurrentPage == null ? null
            : Descendants(CurrentPage).OfType<Xamarin.Forms.WebView>().Where(Shown).Select(w => _renderers.TryGetValue(w, out var r) ? r : null).FirstOrDefault(r => r != null);

        public string Screen()
        {
            var text = new StringBuilder();
            Page page = CurrentPage;
            if (page == null)
                return "(no app)\n";
            text.AppendLine($"== {page.Title ?? page.GetType().Name} ==");
            if (_activity.FormsApplication.MainPage is MasterDetailPage master && master.Navigation.ModalStack.Count == 0)
                text.AppendLine(master.IsPresented ? "[Menu] (open)" : "[Menu]");
            foreach (Element e in Descendants(page).Where(Shown).Where(e => !InsideMenuItem(e)))
            {
                string line = Describe(e);
                if (line != null)
                    text.AppendLine(line);
            }
            foreach (object dialog in _activity.PendingDialogs)
                text.AppendLine(dialog switch
                {
                    AlertArguments a => $"** ALERT {a.Title}: {a.Message} [{a.Accept}] [{a.Cancel}]",
                    PromptArguments p => $"** PROMPT {p.Title}: {p.Message} ({p.InitialValue}) [{p.Accept}] [{p.Cancel}]",
                    _ => null,
                });
            foreach (var request in Xamarin.Essentials.Platform.Requests)
                text.AppendLine($"** PERMISSION {string.Join(", ", request.Value)} [Allow] [Deny]");
            if (Android.Views.InputMethods.InputMethodManager.Instance.IsAcceptingText && _focused != null)
                text.AppendLine("(keyboard)");
            foreach (string toast in _toasts)
                text.AppendLine("(toast) " + toast);
            return text.ToString();
        }

        static bool InsideMenuItem(Element e)
        {
            for (Element x = e.Parent; x != null; x = x.Parent)
                if (x.GetType().Name == "MenuItem")
                    return true;
            return false;
        }

        static string NameOf(Element e)
        {
            for (Element x = e; x != null; x = x.Parent)
            {
                if (NameScope.GetNameScope(x) is NameScope scope)
                {
                    FieldInfo names = typeof(NameScope).GetField("_names", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (names?.GetValue(scope) is Dictionary<string, object> map)
                    {
                        string name = map.FirstOrDefault(p => p.Value == e).Key;
                        if (name != null)
                            return name;
                    }
                }
            }
            return null;
        }

        string Describe(Element e)
        {
            string name = NameOf(e);
            string tag = name == null ? "" : name + ": ";
            switch (e)
            {
                case Xamarin.Forms.WebView web when _renderers.TryGetValue(web, out var r):
                    var w = r.Control;
                    var s = new StringBuilder($"[web {tag}{w.Url}] {w.Title}\n  {w.Error ?? w.Text}");
                    foreach (var link in w.Links)
                        s.Append($"\n  <{link.Key}> {link.Value}");
                    foreach (string script in w.ScriptsRun.Skip(Math.Max(0, w.ScriptsRun.Count - 3)))
                        s.Append($"\n  (script) {script}");
                    return s.ToString();
                case Label l when !string.IsNullOrEmpty(l.Text) && l.FontFamily != "ThemeIconFont":
                    return tag + l.Text;
                case Label l when l.FormattedText != null:
                    return tag + string.Concat(l.FormattedText.Spans.Select(span => span.Text));
                case Image image when image.Source is FileImageSource file && ((View)image).GestureRecognizers.Count > 0:
                    return $"[{file.File}]";
                case Button b:
                    return $"[{tag}{b.Text}]" + (b.IsEnabled ? "" : " (disabled)");
                case Entry entry:
                    return $"<{tag}{(entry.IsPassword && !string.IsNullOrEmpty(entry.Text) ? new string('*', entry.Text.Length) : entry.Text)}> {entry.Placeholder}";
                case DatePicker d:
                    return $"<{tag}{d.Date:MM/dd/yyyy}>";
                case ListView list:
                    return string.Join("\n", ((ITemplatedItemsView<Cell>)list).TemplatedItems.OfType<TextCell>().Select(c => $"- {c.Text}  {c.Detail}"));
                default:
                    if (e.GetType().Name == "PathImage" && ((View)e).GestureRecognizers.Count > 0)
                        return "[×]";
                    if (e.GetType().Name == "MenuItem" && e.GetType().GetProperty("Text")?.GetValue(e) is string itemText)
                        return $"[{itemText}]";
                    if (e.GetType().Name == "BusyIndicator" && ((VisualElement)e).IsVisible && e.GetType().GetProperty("BusyMessage")?.GetValue(e) is string busy)
                        return $"(busy: {busy})";
                    return null;
            }
        }


        IEnumerable<Element> Find(string key)
        {
            Page page = CurrentPage;
            if (page == null)
                return Enumerable.Empty<Element>();
            var all = Descendants(page).Where(Shown).ToList();
            return all.Where(e => NameOf(e) == key)
                .Concat(all.Where(e => e is Label l && l.Text == key || e is Button b && b.Text == key
                    || e is Image i && i.Source is FileImageSource f && f.File == key
                    || key == "×" && e.GetType().Name == "PathImage" && ((View)e).GestureRecognizers.Count > 0
                    || e.GetType().Name == "MenuItem" && (string)e.GetType().GetProperty("Text")?.GetValue(e) == key));
        }

        public void Tap(string key)
        {
            if (_activity.AnswerDialog(key))
                return;
            if ((key == "Allow" || key == "Deny") && Xamarin.Essentials.Platform.Requests.Count > 0)
            {
                var request = Xamarin.Essentials.Platform.Requests.First();
                // Every permission of the oldest pending request gets the same answer, where
                // Android's dialog lets each one be granted or denied on its own.
                _activity.OnRequestPermissionsResult(request.Key, request.Value, request.Value.Select(_ => key == "Allow" ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied).ToArray());
                return;
            }
            Span span = CurrentPage == null ? null : Descendants(CurrentPage).Where(Shown).OfType<Label>().Where(l => l.FormattedText != null).SelectMany(l => l.FormattedText.Spans).FirstOrDefault(x => x.Text == key);
            if (span?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() is TapGestureRecognizer spanTap)
            {
                spanTap.Command?.Execute(spanTap.CommandParameter);
                return;
            }
            if (key == "Menu" && _activity.FormsApplication.MainPage is MasterDetailPage master)
            {
                master.IsPresented = !master.IsPresented;
                return;
            }
            // Find lists elements matched by x:Name before those matched by their text, so a name
            // wins over a label or button showing the same words. A real tap hits whatever is
            // drawn at a point of the screen instead.
            Element target = Find(key).FirstOrDefault() ?? throw new ArgumentException("Nothing to tap: " + key);
            if (!(target is Entry || target is DatePicker))
                Focus(null);
            switch (target)
            {
                case Button b:
                    if (b.IsEnabled)
                        b.SendClicked();
                    return;
                case Entry or DatePicker:
                    Focus((VisualElement)target);
                    return;
            }
            for (Element x = target; x != null; x = x.Parent)
            {
                if (x is View v && v.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() is TapGestureRecognizer tap)
                {
                    tap.SendTapped(v);
                    return;
                }
            }
            throw new ArgumentException("It can't be tapped: " + key);
        }

        static readonly BindablePropertyKey IsFocusedKey = (BindablePropertyKey)typeof(VisualElement).GetField("IsFocusedPropertyKey", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        void Focus(VisualElement element)
        {
            if (_focused == element)
                return;
            if (_focused != null)
                ((IElementController)_focused).SetValueFromRenderer(IsFocusedKey, false);
            _focused = element;
            if (element != null)
            {
                ((IElementController)element).SetValueFromRenderer(IsFocusedKey, true);
                Android.Views.InputMethods.InputMethodManager.Instance.ShowSoftInput();
            }
        }

        public void Type(string key, string text)
        {
            if (_activity.PendingDialogs.LastOrDefault() is PromptArguments prompt)
            {
                _activity.AnswerDialog(prompt.Accept, text);
                return;
            }
            Element target = Find(key).FirstOrDefault() ?? throw new ArgumentException("No field " + key);
            Focus((VisualElement)target);
            switch (target)
            {
                case Entry entry when string.IsNullOrEmpty(text) && string.IsNullOrEmpty(entry.Text) && entry.GetType().GetMethod("SendBackspace") is MethodInfo backspace:
                    backspace.Invoke(entry, null);
                    return;
                case Entry entry:
                    // The whole text is set at once, so TextChanged fires a single time with the
                    // full value, where a keyboard changes it one character at a time.
                    entry.Text = text;
                    return;
                case DatePicker picker:
                    // The date is set directly from MM/dd/yyyy, whatever the phone's culture, with
                    // no date dialog such as Android would show.
                    picker.Date = DateTime.ParseExact(text, "MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    return;
            }
            throw new ArgumentException("It can't be typed in: " + key);
        }

        public void Back()
        {
            // Back drops the focus and goes straight to the activity, where on Android a back
            // press while the keyboard is up only hides the keyboard.
            Focus(null);
            _activity.OnBackPressed();
        }

        /// <summary>The page's script calls the app: the web view with JavaScript interfaces, shown or under other pages.</summary>
        public object Js(string method, params string[] args) => (_renderers.Values.FirstOrDefault(r => r.Control.HasInterfaces && Shown(r.Element)) ?? throw new InvalidOperationException("No web page is shown.")).Control.CallInterface(method, args);

        public void Link(string url) => (WebViewShown ?? throw new InvalidOperationException("No web page is shown.")).Control.Click(url);

        /// <summary>Runs one line of the player's input; returns false on quit.</summary>
        public bool Execute(string line)
        {
            string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return true;
            switch (words[0])
            {
                case "quit": return false;
                case "screen": break;
                case "tap": Tap(line.Trim().Substring(4).Trim()); break;
                case "type" when words.Length >= 2: Type(words[1], words.Length > 2 ? words[2] : string.Empty); break;
                case "back": Back(); break;
                case "js" when words.Length >= 2: _returned = Js(words[1], words.Length > 2 ? words[2].Split(' ', StringSplitOptions.RemoveEmptyEntries) : Array.Empty<string>()); break;
                case "link" when words.Length == 2: Link(words[1]); break;
                case "pause": _activity.Pause(); break;
                case "resume": _activity.Resume(); break;
                default: throw new ArgumentException("Unknown input: " + line);
            }
            return true;
        }

        /// <summary>The phone's loop: input from the reader, the screen after each line.</summary>
        public void Run(TextReader input, TextWriter output)
        {
            Settle();
            output.Write(Screen());
            string line;
            while ((line = input.ReadLine()) != null)
            {
                try
                {
                    if (!Execute(line))
                        break;
                }
                catch (Exception ex) when (ex is ArgumentException || ex is InvalidOperationException || ex is MissingMethodException || ex is TargetInvocationException)
                {
                    output.WriteLine("! " + (ex.InnerException ?? ex).Message);
                }
                Settle();
                foreach (string uri in _opened)
                    output.WriteLine("(opened outside the app) " + uri);
                _opened.Clear();
                if (_returned != null)
                    output.WriteLine("(the page got) " + _returned);
                _returned = null;
                output.Write(Screen());
                _toasts.Clear();
                if (_activity.IsFinishing)
                {
                    output.WriteLine("(the app closed)");
                    break;
                }
            }
        }
    }
}
