// Stand-in for the Xamarin.Forms Android web view renderer (part of the Android host stand-in,
// stubs/Android): it loads the Forms WebView's source into an Android WebView, raising Navigating
// (which may cancel) and Navigated as Android does, and passes back, history and script requests on.
using System;
using Android.Content;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }
        public TElement NewElement { get; }
    }

    public class WebViewRenderer
    {
        public WebViewRenderer(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
        public WebView Element { get; private set; }
        public global::Android.Webkit.WebView Control { get; private set; }

        /// <summary>Binds the renderer to its Forms WebView; the host calls it when the page is shown.</summary>
        public void SetElement(WebView element)
        {
            WebView old = Element;
            if (old != null)
            {
                old.PropertyChanged -= OnElementPropertyChanged;
                old.EvalRequested -= OnEvalRequested;
                old.GoBackRequested -= OnGoBackRequested;
            }
            Element = element;
            if (Control == null)
            {
                Control = new global::Android.Webkit.WebView();
                Control.SetWebViewClient(new FormsWebViewClient(this));
                (Context as global::Android.App.Activity)?.AddView(Control);
            }
            element.PropertyChanged += OnElementPropertyChanged;
            element.EvalRequested += OnEvalRequested;
            // Only script and back requests are followed here; the Xamarin.Forms renderer also
            // answers the element's forward, reload and awaited-script requests, which this stub
            // leaves unheard.
            element.GoBackRequested += OnGoBackRequested;
            OnElementChanged(new ElementChangedEventArgs<WebView>(old, element));
            Load();
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
        }

        void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == WebView.SourceProperty.PropertyName)
                Load();
        }

        void Load()
        {
            // Only a URL source with a non-empty address loads; Xamarin.Forms also loads an
            // HtmlWebViewSource's markup into the view, which this stub never does.
            if (Element.Source is UrlWebViewSource url && !string.IsNullOrEmpty(url.Url))
                Control.LoadUrl(url.Url);
        }

        void OnEvalRequested(object sender, EvalRequested e) => Control.EvaluateJavascript(e.Script, null);

        void OnGoBackRequested(object sender, EventArgs e) => Control.GoBack();

        sealed class FormsWebViewClient : global::Android.Webkit.WebViewClient
        {
            readonly WebViewRenderer _renderer;

            public FormsWebViewClient(WebViewRenderer renderer) { _renderer = renderer; }

            public override bool ShouldOverrideUrlLoading(global::Android.Webkit.WebView view, string url)
            {
                var args = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = url }, url);
                _renderer.Element.SendNavigating(args);
                return args.Cancel;
            }

            public override void OnPageFinished(global::Android.Webkit.WebView view, string url) => Finish(url, WebNavigationResult.Success);

            public override void OnReceivedError(global::Android.Webkit.WebView view, string url, string description) => Finish(url, WebNavigationResult.Failure);

            void Finish(string url, WebNavigationResult result)
            {
                ((IWebViewController)_renderer.Element).CanGoBack = view().CanGoBack();
                _renderer.Element.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = url }, url, result));
                global::Android.Webkit.WebView view() => _renderer.Control;
            }
        }
    }
}

namespace Xamarin.Forms
{
    /// <summary>Names the renderer the platform uses for a Forms view type.</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }
}
