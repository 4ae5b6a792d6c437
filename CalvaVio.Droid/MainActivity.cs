/*
 * Android entry activity that registers platform services, starts the Forms app and decides what
 * the hardware back button does. The static constructor fills the SimpleIoc container. OnCreate
 * then wires up resource lookup, the status bar colour and event tracking before loading the
 * shared Forms application. OnBackPressed reads state kept on the webview renderer's shared
 * instance to decide whether to hand back to the base activity, swallow the press, or step back
 * inside the webview. The baseApp field links the two: OnCreate sets it and OnBackPressed reads
 * its navigation stack.
 */
using System.Linq;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using PLEE.Droid.Controls;
using PLEE.Droid;
using Com.Galrinix;
using PLEE.Platform;
using GalaSoft.MvvmLight.Ioc;
using MELTEDOR.Views.Account;
using Android.Graphics;
using Xamarin.Forms;
using PLEE.AppsFlyer;

namespace CalvaVio.Droid
{
    [Activity(Label = "@string/application_name", Icon = "@mipmap/ic_launcher", Theme = "@style/MainTheme", ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class MainActivity : PLEE.Droid.MainActivity
    {
        private Xamarin.Forms.Application baseApp;

        /// <summary>
        /// A static constructor runs once per process before the first instance is created, so
        /// these registrations exist before any OnCreate runs.
        /// </summary>
        static MainActivity()
        {
            SimpleIoc.Default.Register<ISecurityChecker, SecurityChecker>();
            SimpleIoc.Default.Register<IBeaconService>(() => new NoopBeaconService());
            SimpleIoc.Default.Register<IGeoComplyService>(() => new PLEE.GeoComplyCore.Droid.GeoComplyDroidService(new LogcatLogger()));
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Forms looks up drawables and view ids by name through these resource classes.
            Xamarin.Forms.Platform.Android.ResourceManager.DrawableClass = typeof(Resource.Drawable);
            Xamarin.Forms.Platform.Android.ResourceManager.ResourceClass = typeof(Resource.Id);
            // Opaque dark grey: alpha 255, red 41, green 42, blue 46.
            Window.SetStatusBarColor(Android.Graphics.Color.Argb(255, 41, 42, 46));

            //KPRO-377 - moving the app flyer script to a native level, 
            //so the onconversiondatasuccess can get invoked immediately 
            //to kep track of app lanch data
            DependencyService.Register<IEventTrackerService, AppsFlyerCircaService>();
            GalriNixLib.Instance.SetDebugLog(true);
            GalriNixLib.Instance.Start(Application, "YOUR_APPSFLYER_DEV_KEY");
            GalriNixLib.Instance.RegisterConversionListener(this, new AppsFlyerConversionDelegate(ApplicationContext));
            // Kept in a field so OnBackPressed can inspect the main page's navigation stack.
            baseApp = new CalvaVio.App();
            LoadApplication(baseApp);

        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            // Passes the result to Xamarin.Essentials so its pending permission requests complete,
            // then lets the base activity handle it too.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
        #region KPRO-1090-Adding Back to webview
        /// <summary>
        /// Each early return consumes the press without closing or popping anything, and only the
        /// final call falls through to default back behaviour.
        /// </summary>
        public override void OnBackPressed()
        {
            if (!string.IsNullOrEmpty(MeltedorWebViewRenderer.RendererInstance.WebviewResourceID))
            {
                // The renderer stores the view id as a string, so a non-numeric value makes
                // int.Parse throw here.
                var webViewResource = FindViewById<Android.Webkit.WebView>(int.Parse(MeltedorWebViewRenderer.RendererInstance.WebviewResourceID));
                // If the webview is no longer in the layout, the press is swallowed entirely.
                if (webViewResource == null)
                {
                    return;
                }

                if (!string.IsNullOrEmpty(MeltedorWebViewRenderer.RendererInstance.WalletGobackValue))
                {

                    // Only the two pay-plus values are handled here; any other non-empty wallet
                    // value skips to the base call at the end.
                    if (MeltedorWebViewRenderer.RendererInstance.WalletGobackValue == nameof(iGamingHTMLLinks.PAYPLUSDEPOSIT) || MeltedorWebViewRenderer.RendererInstance.WalletGobackValue== nameof(iGamingHTMLLinks.PAYPLUSWITHDRAWL))
                    {
                        if (baseApp == null)
                        {
                            return;
                        }

                        // The cast throws if MainPage is some other page type; a null MainPage
                        // passes the cast and is caught by the null check.
                        var appPage = (MasterDetailPage)baseApp.MainPage;
                        if (appPage == null)
                        {
                            return;
                        }

                        if (appPage.Detail.Navigation.NavigationStack.Count == 0)
                        {
                            return;
                        }

                        var lastPage = appPage.Detail.Navigation.NavigationStack.Last();
                        if (lastPage == null)
                        {
                            return;
                        }


                        // Clearing the wallet value when a card or withdrawal menu is on top means
                        // the next press takes the GobackValue branch instead.
                        if (lastPage is CardMenuPage || lastPage is WithdrawalMenuPage)
                        {
                            MeltedorWebViewRenderer.RendererInstance.WalletGobackValue = string.Empty;
                        }


                        base.OnBackPressed();
                        return;
                    }

                }
                else
                {
                    // HOME leaves the page to the default back handling.
                    if (MeltedorWebViewRenderer.RendererInstance.GobackValue == nameof(iGamingHTMLLinks.HOME))
                    {
                        base.OnBackPressed();
                        return;
                    }
                    else if (MeltedorWebViewRenderer.RendererInstance.GobackValue == nameof(iGamingHTMLLinks.BEFORESELLBET) ||
                       MeltedorWebViewRenderer.RendererInstance.GobackValue == nameof(iGamingHTMLLinks.REGISTRATIONBACK))
                    {
                        // On these pages the back button does nothing.
                        return;
                    }
                    else if (webViewResource.CanGoBack())
                    {
                        // BETSLIP and WALLET hand the step to the renderer, with the flag telling
                        // which of the two it is; other values use the webview's own history.
                        if (MeltedorWebViewRenderer.RendererInstance.GobackValue == nameof(iGamingHTMLLinks.BETSLIP))
                        {
                            MeltedorWebViewRenderer.RendererInstance.MeltedorWebView_BackPressed(false);
                        }
                        else if (MeltedorWebViewRenderer.RendererInstance.GobackValue == nameof(iGamingHTMLLinks.WALLET))
                        {
                            MeltedorWebViewRenderer.RendererInstance.MeltedorWebView_BackPressed(true);
                        }
                        else
                        {
                            webViewResource.GoBack();
                        }

                        // Returning here keeps the activity from also popping after the webview
                        // went back.
                        return;
                    }
                }
            }
            // Reached when no webview id is set, the wallet value is not a pay-plus one, or the
            // webview has no history to go back to.
            base.OnBackPressed();
        }
        #endregion
    }
}
