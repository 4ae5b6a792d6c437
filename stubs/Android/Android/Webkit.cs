// Stand-in for Android.Webkit (part of the Android host stand-in, stubs/Android): a web view that
// loads pages over HTTP with one cookie store, keeps its history, runs the page's "script" by
// logging it, and lets the page's script call the app's JavaScript interfaces. There is no browser
// engine: a page's title, text and links are read from its HTML. Besides the system's certificates it
// trusts those installed on the phone: the files in the folder CALVAVIO_CERTIFICATES (by default
// calvavio-certificates in the temporary folder), where the server stand-in puts its own.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.OS;

namespace Android.Webkit
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JavascriptInterfaceAttribute : Attribute
    {
    }

    /// <summary>The cookies of all web views.</summary>
    public sealed class CookieManager
    {
        public static CookieManager Instance { get; } = new CookieManager();

        internal CookieContainer Container { get; private set; } = new CookieContainer();

        public void RemoveAllCookies(IValueCallback callback)
        {
            Container = new CookieContainer();
            callback?.OnReceiveValue(true);
        }
    }

    public interface IValueCallback
    {
        void OnReceiveValue(object value);
    }

    /// <summary>Told of the view's navigations, as Android tells a WebViewClient.</summary>
    public class WebViewClient : Java.Lang.Object
    {
        /// <summary>True stops the view from loading the address.</summary>
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;

        public virtual void OnPageFinished(WebView view, string url) { }

        public virtual void OnReceivedError(WebView view, string url, string description) { }
    }

    public class WebView : Android.Widget.AbsoluteLayout
    {
        readonly List<string> _history = new List<string>();
        readonly Dictionary<string, object> _interfaces = new Dictionary<string, object>();
        int _index = -1;

        public WebViewClient Client { get; private set; } = new WebViewClient();

        public string Url => _index >= 0 ? _history[_index] : null;
        public string Title { get; private set; }
        public string Text { get; private set; }
        public string Error { get; private set; }

        /// <summary>The page's links: their text and address.</summary>
        public List<KeyValuePair<string, string>> Links { get; } = new List<KeyValuePair<string, string>>();

        /// <summary>The script the app ran in its pages, oldest first.</summary>
        public List<string> ScriptsRun { get; } = new List<string>();

        public void SetWebViewClient(WebViewClient client) => Client = client;

        public void AddJavascriptInterface(Java.Lang.Object obj, string interfaceName) => _interfaces[interfaceName] = obj;

        public bool HasInterfaces => _interfaces.Count > 0;

        public virtual bool CanGoBack() => _index > 0;

        public virtual void GoBack()
        {
            if (CanGoBack())
                _ = Load(_history[--_index], false);
        }

        public void LoadUrl(string url) => _ = Load(url, true);

        /// <summary>The player taps a link in the page.</summary>
        public void Click(string url) => _ = Load(url, true);

        public void EvaluateJavascript(string script, IValueCallback callback)
        {
            ScriptsRun.Add(script);
            callback?.OnReceiveValue(null);
        }

        /// <summary>The page's script calls a method of a JavaScript interface, by its name.</summary>
        public object CallInterface(string method, params string[] args)
        {
            foreach (object target in _interfaces.Values)
            {
                MethodInfo m = target.GetType().GetMethods().FirstOrDefault(x => x.Name.Equals(method, StringComparison.OrdinalIgnoreCase)
                    && x.GetCustomAttribute<JavascriptInterfaceAttribute>() != null && x.GetParameters().Length == args.Length);
                if (m != null)
                    return m.Invoke(target, m.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType)).ToArray());
            }
            throw new MissingMethodException("The page's interfaces have no method " + method + " of " + args.Length + " arguments.");
        }

        async Task Load(string url, bool addToHistory)
        {
            if (addToHistory && Client.ShouldOverrideUrlLoading(this, url))
                return;
            if (addToHistory)
            {
                _history.RemoveRange(_index + 1, _history.Count - _index - 1);
                _history.Add(url);
                _index = _history.Count - 1;
            }
            Error = null;
            try
            {
                var uri = new Uri(url);
                if (uri.Scheme != "http" && uri.Scheme != "https")
                    throw new HttpRequestException("net::ERR_UNKNOWN_URL_SCHEME");
                using var client = new HttpClient(new HttpClientHandler
                {
                    CookieContainer = CookieManager.Instance.Container,
                    ServerCertificateCustomValidationCallback = (request, certificate, chain, errors) => errors == SslPolicyErrors.None
                        || errors == SslPolicyErrors.RemoteCertificateChainErrors && Installed(certificate),
                });
                HttpResponseMessage response = await client.GetAsync(uri);
                string html = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                    throw new HttpRequestException($"HTTP {(int)response.StatusCode}");
                Read(html);
                Looper.MainLooper.Post(() => Client.OnPageFinished(this, url));
            }
            catch (Exception ex) when (ex is HttpRequestException || ex is UriFormatException || ex is TaskCanceledException)
            {
                Error = ex.Message;
                Title = null;
                Text = null;
                Links.Clear();
                Looper.MainLooper.Post(() => Client.OnReceivedError(this, url, ex.Message));
            }
        }

        /// <summary>The certificate is one of those installed on the phone.</summary>
        static bool Installed(X509Certificate2 certificate)
        {
            string folder = Environment.GetEnvironmentVariable("CALVAVIO_CERTIFICATES") ?? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "calvavio-certificates");
            return System.IO.Directory.Exists(folder) && System.IO.Directory.GetFiles(folder, "*.crt")
                .Any(f => X509Certificate2.CreateFromPem(System.IO.File.ReadAllText(f)).RawData.AsSpan().SequenceEqual(certificate.RawData));
        }

        void Read(string html)
        {
            Title = WebUtility.HtmlDecode(Regex.Match(html, "<title>(.*?)</title>", RegexOptions.Singleline).Groups[1].Value);
            Links.Clear();
            foreach (Match m in Regex.Matches(html, "<a [^>]*href=\"([^\"]*)\"[^>]*>(.*?)</a>", RegexOptions.Singleline))
                Links.Add(new KeyValuePair<string, string>(WebUtility.HtmlDecode(Regex.Replace(m.Groups[2].Value, "<.*?>", "")), WebUtility.HtmlDecode(m.Groups[1].Value)));
            string body = Regex.Match(html, "<body>(.*)</body>", RegexOptions.Singleline).Groups[1].Value;
            body = Regex.Replace(body, "<a [^>]*>.*?</a>", "", RegexOptions.Singleline);
            Text = WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(body, "<[^>]+>", " "), "\\s+", " ").Trim());
        }
    }
}

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute(string name) { Name = name; }
        public string Name { get; }
    }
}
