using System;
using Android.Content;
using Android.Webkit;
using Java.Interop;
using Newtonsoft.Json;
using PLEE.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(MeltedorWebView), typeof(PLEE.Droid.Controls.MeltedorWebViewRenderer))]

namespace PLEE.Droid.Controls
{
    /// <summary>
    /// The Android renderer of the landing page's web view. The page's script reaches the app
    /// through the JavaScript interface "MeltedorApp": its requests become MeltedorWebView's
    /// events, and it tells the app which page it shows so that the back button can follow.
    /// </summary>
    public class MeltedorWebViewRenderer : WebViewRenderer
    {
        public MeltedorWebViewRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// The renderer of the landing web view the activity shows.
        /// </summary>
        public static MeltedorWebViewRenderer RendererInstance { get; private set; }

        /// <summary>
        /// The id of the Android web view, for FindViewById.
        /// </summary>
        public string WebviewResourceID => Control?.Id.ToString();

        /// <summary>
        /// The page the site shows, as it reports it (an iGamingHTMLLinks name).
        /// </summary>
        public string GobackValue { get; set; }

        /// <summary>
        /// The wallet page the site shows (PAYPLUSDEPOSIT or PAYPLUSWITHDRAWL), if any.
        /// </summary>
        public string WalletGobackValue { get; set; }

        MeltedorWebView View => (MeltedorWebView)Element;

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null)
            {
                RendererInstance = this;
                Control.AddJavascriptInterface(new JavascriptBridge(this), "MeltedorApp");
            }
        }

        /// <summary>
        /// Tells the page that back was pressed on its bet slip (false) or wallet (true).
        /// </summary>
        public void MeltedorWebView_BackPressed(bool isWallet)
        {
            Control.EvaluateJavascript($"OnBackPressed({(isWallet ? "true" : "false")})", null);
        }

        sealed class JavascriptBridge : Java.Lang.Object
        {
            readonly MeltedorWebViewRenderer _renderer;

            public JavascriptBridge(MeltedorWebViewRenderer renderer)
            {
                _renderer = renderer;
            }

            [JavascriptInterface, Export("navigate")]
            public void Navigate(string key) => Navigate(key, null, null);

            [JavascriptInterface, Export("navigate")]
            public void Navigate(string key, string acctNumber) => Navigate(key, acctNumber, null);

            [JavascriptInterface, Export("navigate")]
            public void Navigate(string key, string acctNumber, string url)
            {
                var args = new MeltedorNavigateEventArgs((MeltedorNavigateKey)Enum.Parse(typeof(MeltedorNavigateKey), key, true), acctNumber, url);
                Device.BeginInvokeOnMainThread(() => _renderer.View.SendNavigateRequested(args));
            }

            [JavascriptInterface, Export("getServiceAddresses")]
            public string GetServiceAddresses() => JsonConvert.SerializeObject(_renderer.View.SendServiceAddressesRequested());

            /// <summary>
            /// The page asks for the location check before it sells a bet; the answer comes back
            /// through its OnBeforeSellBetResult.
            /// </summary>
            [JavascriptInterface, Export("beforeSellBet")]
            public void BeforeSellBet()
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    var check = _renderer.View.BeforeSellBet;
                    var response = check == null ? null : await check();
                    string json = JsonConvert.SerializeObject(new { response?.Success, Result = response?.Result.ToString() });
                    _renderer.Control.EvaluateJavascript($"OnBeforeSellBetResult({json})", null);
                });
            }

            [JavascriptInterface, Export("setGoBackValue")]
            public void SetGoBackValue(string value) => _renderer.GobackValue = value;

            [JavascriptInterface, Export("setWalletGoBackValue")]
            public void SetWalletGoBackValue(string value) => _renderer.WalletGobackValue = value;
        }
    }
}
