/*
 * Custom Xamarin.Forms controls for the app's pages: a modal page with a bindable back command,
 * login and one-time-code entries, small layout and drawing views, and two web views. Most are
 * thin wrappers over bindable properties. Their property-changed callbacks copy each new value
 * onto a built-in property or an inner child view, so a value takes effect only when it changes.
 * MeltedorWebView acts as a bridge: it raises events for its host page to handle, and it calls
 * functions in the page's script through Eval.
 */
using System;
using System.Collections;
using System.Threading.Tasks;
using System.Windows.Input;
using PLEE.Geoloc;
using Xamarin.Forms;

namespace PLEE.Controls
{
    /// <summary>
    /// Chooses the keyboard return key of a LoginEntry: Next maps to ReturnType.Next and Done maps
    /// to ReturnType.Done.
    /// </summary>
    public enum ReturnButtonType
    {
        Next,
        Done,
    }

    /// <summary>
    /// Chooses which inset a SafeInsetSpacer reads: Top uses the top inset and Bottom uses the
    /// bottom inset.
    /// </summary>
    public enum Edge
    {
        Top,
        Bottom,
    }

    /// <summary>
    /// A page shown modally; the back button runs BackCommand when it is set.
    /// </summary>
    public class ModalPage : ContentPage
    {
        public static readonly BindableProperty BackCommandProperty = BindableProperty.Create(nameof(BackCommand), typeof(ICommand), typeof(ModalPage));

        public ICommand BackCommand
        {
            get => (ICommand)GetValue(BackCommandProperty);
            set => SetValue(BackCommandProperty, value);
        }

        /// <summary>
        /// Lets go of the view model when the page is closed.
        /// </summary>
        public void CleanupPage()
        {
            // Bindings on the page lose their source after this, so call it only when the page
            // will not be shown again.
            BindingContext = null;
        }

        /// <summary>
        /// When a BackCommand is set, the press is reported as handled even if CanExecute is false,
        /// so the page stays open and the back action is left to the command. Without a
        /// BackCommand, the default back handling runs.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (BackCommand != null)
            {
                if (BackCommand.CanExecute(null))
                {
                    BackCommand.Execute(null);
                }
                return true;
            }
            return base.OnBackButtonPressed();
        }
    }

    /// <summary>
    /// The entry of the login fields: it knows whether it holds the user name or the password,
    /// moves on to NextView when completed, and shows or hides the password.
    /// </summary>
    public class LoginEntry : Entry
    {
        public static readonly BindableProperty PasswordRulesProperty = BindableProperty.Create(nameof(PasswordRules), typeof(bool), typeof(LoginEntry), false);
        public static readonly BindableProperty LoginTypeProperty = BindableProperty.Create(nameof(LoginType), typeof(string), typeof(LoginEntry));
        public static readonly BindableProperty EntryTypeProperty = BindableProperty.Create(nameof(EntryType), typeof(string), typeof(LoginEntry));
        public static readonly BindableProperty IsValidProperty = BindableProperty.Create(nameof(IsValid), typeof(bool), typeof(LoginEntry), true);
        /// <summary>
        /// Copies each new value into IsPassword: false shows the typed text and true hides it.
        /// </summary>
        public static readonly BindableProperty PasswordSecureBoolProperty = BindableProperty.Create(nameof(PasswordSecureBool), typeof(bool), typeof(LoginEntry), true,
            propertyChanged: (b, o, n) => ((LoginEntry)b).IsPassword = (bool)n);
        public static readonly BindableProperty IsKeypadTypeNumericProperty = BindableProperty.Create(nameof(IsKeypadTypeNumeric), typeof(bool), typeof(LoginEntry), false);
        /// <summary>
        /// Lets a binding move the caret, because each new value is copied into CursorPosition.
        /// </summary>
        public static readonly BindableProperty PasswordCursorPositionProperty = BindableProperty.Create(nameof(PasswordCursorPosition), typeof(int), typeof(LoginEntry), 0,
            propertyChanged: (b, o, n) => ((LoginEntry)b).CursorPosition = (int)n);
        public static readonly BindableProperty NextViewProperty = BindableProperty.Create(nameof(NextView), typeof(View), typeof(LoginEntry));
        /// <summary>
        /// Only Next gives ReturnType.Next; any other value gives ReturnType.Done, which is also
        /// the default.
        /// </summary>
        public static readonly BindableProperty ReturnButtonProperty = BindableProperty.Create(nameof(ReturnButton), typeof(ReturnButtonType), typeof(LoginEntry), ReturnButtonType.Done,
            propertyChanged: (b, o, n) => ((LoginEntry)b).ReturnType = (ReturnButtonType)n == ReturnButtonType.Next ? ReturnType.Next : ReturnType.Done);

        public LoginEntry()
        {
            // Pressing the return key moves focus to NextView. If NextView is not set, nothing
            // happens.
            Completed += (s, e) => NextView?.Focus();
        }

        public bool PasswordRules { get => (bool)GetValue(PasswordRulesProperty); set => SetValue(PasswordRulesProperty, value); }
        public string LoginType { get => (string)GetValue(LoginTypeProperty); set => SetValue(LoginTypeProperty, value); }
        public string EntryType { get => (string)GetValue(EntryTypeProperty); set => SetValue(EntryTypeProperty, value); }
        public bool IsValid { get => (bool)GetValue(IsValidProperty); set => SetValue(IsValidProperty, value); }
        public bool PasswordSecureBool { get => (bool)GetValue(PasswordSecureBoolProperty); set => SetValue(PasswordSecureBoolProperty, value); }
        public bool IsKeypadTypeNumeric { get => (bool)GetValue(IsKeypadTypeNumericProperty); set => SetValue(IsKeypadTypeNumericProperty, value); }
        public int PasswordCursorPosition { get => (int)GetValue(PasswordCursorPositionProperty); set => SetValue(PasswordCursorPositionProperty, value); }
        public View NextView { get => (View)GetValue(NextViewProperty); set => SetValue(NextViewProperty, value); }
        public ReturnButtonType ReturnButton { get => (ReturnButtonType)GetValue(ReturnButtonProperty); set => SetValue(ReturnButtonProperty, value); }
    }

    /// <summary>
    /// One box of a one-time code; OnBackspace fires when backspace is pressed in it.
    /// </summary>
    public class OTPCustomEntry : Entry
    {
        public delegate void BackspaceEventHandler(object sender, EventArgs e);

        public event BackspaceEventHandler OnBackspace;

        public void SendBackspace()
        {
            // Raises OnBackspace with EventArgs.Empty on the calling thread. With no subscribers
            // it does nothing.
            OnBackspace?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ButtonEx : Button
    {
    }

    /// <summary>
    /// A vertical list of labels, one an item.
    /// </summary>
    public class ItemsStack : StackLayout
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ItemsStack),
            propertyChanged: (b, o, n) => ((ItemsStack)b).Fill());
        public static readonly BindableProperty EnableJiggleChildBindingContextProperty = BindableProperty.Create(nameof(EnableJiggleChildBindingContext), typeof(bool), typeof(ItemsStack), false);

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }

        /// <summary>
        /// Each item's label gets the item as its binding context.
        /// </summary>
        public bool EnableJiggleChildBindingContext { get => (bool)GetValue(EnableJiggleChildBindingContextProperty); set => SetValue(EnableJiggleChildBindingContextProperty, value); }

        /// <summary>
        /// Rebuilds every child from scratch. It runs only when the ItemsSource property itself is
        /// replaced, so items added to or removed from the same collection do not appear until a
        /// new collection is assigned. A null source leaves the stack empty, and a null item gives
        /// a label with no text. EnableJiggleChildBindingContext is read here, so changing it later
        /// affects only the next rebuild.
        /// </summary>
        void Fill()
        {
            Children.Clear();
            foreach (object item in ItemsSource ?? Array.Empty<object>())
            {
                var label = new Label { Text = item?.ToString() };
                if (EnableJiggleChildBindingContext)
                {
                    label.BindingContext = item;
                }
                Children.Add(label);
            }
        }
    }

    /// <summary>
    /// Fills the unsafe inset at one edge of the screen (the status bar at the top).
    /// </summary>
    public class SafeInsetSpacer : BoxView
    {
        public static readonly BindableProperty EdgeProperty = BindableProperty.Create(nameof(Edge), typeof(Edge), typeof(SafeInsetSpacer), Edge.Top);
        public static readonly BindableProperty MinSizeProperty = BindableProperty.Create(nameof(MinSize), typeof(double), typeof(SafeInsetSpacer), 0d,
            propertyChanged: (b, o, n) => ((SafeInsetSpacer)b).UpdateSize());

        public Edge Edge { get => (Edge)GetValue(EdgeProperty); set => SetValue(EdgeProperty, value); }
        public double MinSize { get => (double)GetValue(MinSizeProperty); set => SetValue(MinSizeProperty, value); }

        /// <summary>
        /// Takes the larger of MinSize and the chosen inset. With MinSize 20 and a top inset of 44
        /// the height is 44; with no inset it is 20. It runs when MinSize changes or when called
        /// directly. Changing Edge alone, or a change in the insets, does not resize the spacer
        /// until this is called again.
        /// </summary>
        public void UpdateSize()
        {
            Thickness insets = App.SafeAreaInsets;
            HeightRequest = Math.Max(MinSize, Edge == Edge.Top ? insets.Top : insets.Bottom);
        }
    }

    /// <summary>
    /// A message over the page while it is busy.
    /// </summary>
    public class BusyIndicator : ContentView
    {
        /// <summary>
        /// The indicator is visible exactly while IsBusy is true. The constructor hides it first,
        /// because this callback does not run for the default value false.
        /// </summary>
        public static readonly BindableProperty IsBusyProperty = BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(BusyIndicator), false,
            propertyChanged: (b, o, n) => ((BusyIndicator)b).IsVisible = (bool)n);
        public static readonly BindableProperty BusyMessageProperty = BindableProperty.Create(nameof(BusyMessage), typeof(string), typeof(BusyIndicator),
            propertyChanged: (b, o, n) => ((BusyIndicator)b)._label.Text = (string)n);

        /// <summary>
        /// The message label is kept as a field so the BusyMessage callback can set its text. The
        /// spinner beside it is always running, and only the view's visibility shows or hides it.
        /// </summary>
        readonly Label _label = new Label { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };

        public BusyIndicator()
        {
            IsVisible = false;
            Content = new StackLayout { VerticalOptions = LayoutOptions.Center, Children = { new ActivityIndicator { IsRunning = true }, _label } };
        }

        public bool IsBusy { get => (bool)GetValue(IsBusyProperty); set => SetValue(IsBusyProperty, value); }
        public string BusyMessage { get => (string)GetValue(BusyMessageProperty); set => SetValue(BusyMessageProperty, value); }
    }

    /// <summary>
    /// A vector icon drawn from SVG path data.
    /// </summary>
    public class PathImage : ContentView
    {
        /// <summary>
        /// Parses the SVG path string into a geometry with PathGeometryConverter each time Path
        /// changes. Stretch.Uniform on the shape then scales the geometry to the view while keeping
        /// its proportions.
        /// </summary>
        public static readonly BindableProperty PathProperty = BindableProperty.Create(nameof(Path), typeof(string), typeof(PathImage),
            propertyChanged: (b, o, n) => ((PathImage)b)._shape.Data = (Xamarin.Forms.Shapes.Geometry)new Xamarin.Forms.Shapes.PathGeometryConverter().ConvertFromInvariantString((string)n));
        /// <summary>
        /// Wraps each new color in a SolidColorBrush for the shape's Fill.
        /// </summary>
        public static readonly BindableProperty FillColorProperty = BindableProperty.Create(nameof(FillColor), typeof(Color), typeof(PathImage), Color.Black,
            propertyChanged: (b, o, n) => ((PathImage)b)._shape.Fill = new SolidColorBrush((Color)n));

        readonly Xamarin.Forms.Shapes.Path _shape = new Xamarin.Forms.Shapes.Path { Aspect = Stretch.Uniform };

        public PathImage()
        {
            Content = _shape;
        }

        public string Path { get => (string)GetValue(PathProperty); set => SetValue(PathProperty, value); }
        public Color FillColor { get => (Color)GetValue(FillColorProperty); set => SetValue(FillColorProperty, value); }
    }

    /// <summary>
    /// A line of a menu: an optional icon and a text; a tap runs Command.
    /// </summary>
    public class MenuItem : ContentView
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(MenuItem),
            propertyChanged: (b, o, n) => ((MenuItem)b)._label.Text = (string)n);
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(MenuItem),
            propertyChanged: (b, o, n) => ((MenuItem)b)._tap.Command = (ICommand)n);
        public static readonly BindableProperty IconPathProperty = BindableProperty.Create(nameof(IconPath), typeof(string), typeof(MenuItem),
            propertyChanged: (b, o, n) => ((MenuItem)b)._icon.Path = (string)n);

        readonly Label _label = new Label { VerticalOptions = LayoutOptions.Center };
        /// <summary>
        /// The icon keeps its 20 by 20 space even when IconPath is not set.
        /// </summary>
        readonly PathImage _icon = new PathImage { WidthRequest = 20, HeightRequest = 20 };
        /// <summary>
        /// A single recognizer covers the whole row, so a tap on either the icon or the text runs
        /// Command. The recognizer's command is replaced whenever Command changes.
        /// </summary>
        readonly TapGestureRecognizer _tap = new TapGestureRecognizer();

        public MenuItem()
        {
            Content = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { _icon, _label } };
            GestureRecognizers.Add(_tap);
        }

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public string IconPath { get => (string)GetValue(IconPathProperty); set => SetValue(IconPathProperty, value); }
    }

    /// <summary>
    /// A page of a site the app does not watch, such as a linked help page.
    /// </summary>
    public class MeltedorExternalWebView : WebView
    {
    }

    /// <summary>
    /// The landing page's web view. The page's script calls the app through the platform's
    /// JavaScript interface, which raises these events; the app answers by running script in the
    /// page.
    /// </summary>
    public class MeltedorWebView : WebView
    {
        public MeltedorWebView()
        {
            // Each MeltedorWebView subscribes when it is built. As a result, the script function
            // OnPayPlusScreenAppear runs in the page whenever a PayPlusScreenAppeared message is
            // sent.
            Services.Messaging.Subscribe(this, Services.MessageType.PayPlusScreenAppeared, sender => OnPayPlusScreenAppear());
        }

        public event EventHandler<MeltedorNavigateEventArgs> NavigateRequested;

        public event EventHandler<GetServiceAddressesEventArgs> ServiceAddressesRequested;

        /// <summary>
        /// The location check the page asks for before a bet is sold.
        /// </summary>
        public Func<Task<PositionOnFileRequiredResponse>> BeforeSellBet { get; set; }

        /// <summary>
        /// Raises NavigateRequested for the host page, carrying the requested key; nothing happens
        /// without a subscriber.
        /// </summary>
        public void SendNavigateRequested(MeltedorNavigateEventArgs args) => NavigateRequested?.Invoke(this, args);

        /// <summary>
        /// Asks the host synchronously. Each subscriber fills properties of the same args object,
        /// which is then returned, so a later handler overwrites any values an earlier one set.
        /// With no subscriber, every string comes back null and every flag false.
        /// </summary>
        public GetServiceAddressesEventArgs SendServiceAddressesRequested()
        {
            var args = new GetServiceAddressesEventArgs();
            ServiceAddressesRequested?.Invoke(this, args);
            return args;
        }

        /// <summary>
        /// This and the methods below each call the script function of the same name through Eval.
        /// A string argument is placed inside single quotes, so OnLoggedIn("12345") runs
        /// OnLoggedIn('12345').
        /// </summary>
        public void OnPayPlusScreenAppear() => Eval("OnPayPlusScreenAppear()");

        public void OnRegisterClicked(string registerType) => Eval($"OnRegisterClicked('{registerType}')");

        public void OnFindMLifeClicked() => Eval("OnFindMLifeClicked()");

        public void OnWithDrawalSuccess() => Eval("OnWithDrawalSuccess()");

        public void OnLoggedIn(string acctNum) => Eval($"OnLoggedIn('{acctNum}')");

        /// <summary>
        /// Only args.CallbackName is passed to the script's OnLoggedOut.
        /// </summary>
        public void OnLoggedOut(MeltedorLogoutEventArgs args) => Eval($"OnLoggedOut('{args.CallbackName}')");
    }

    public interface IDeviceInfo
    {
        bool IsIphoneXDevice();
    }
}
