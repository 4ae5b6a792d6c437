/*
 * Tests the bridge from the web page to the app: "js" commands act as calls from the page. The
 * tests then check the native result, such as a dialog, a stored setting, a page change or a link
 * opened outside, or the script the app runs back in the web view. Checks on the last entry of
 * Scripts assume that no other script ran between the step and the check. Location tests change
 * shared device singletons and restore them in a finally block.
 */
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.Ioc;
using PLEE.Services;
using Xamarin.Forms;
using Xunit;

namespace CalvaVio.Tests
{
    public class LandingTests
    {
        /// <summary>
        /// There is no null check here, so this throws when no web view is shown; callers use it
        /// only once a page is up.
        /// </summary>
        static List<string> Scripts(PhoneSession s) => s.Phone.WebViewShown.Control.ScriptsRun;

        [Fact]
        public void WebPageCallsReachTheApp()
        {
            using var s = PhoneSession.Started();
            s.Do("js navigate Register");
            // The register call is answered with a script call that carries a fixed argument.
            Assert.Contains("OnRegisterClicked('JalteRiaREGISTER')", Scripts(s));

            s.Do("js navigate RateMyApp");
            Assert.Contains("Enjoying CalvaVio? Please rate the app.", s.Screen);
            s.Do("tap Not now");
            Assert.DoesNotContain("Enjoying CalvaVio?", s.Screen);

            // The URL after the placeholder argument must be opened outside the app.
            s.Do("js navigate DownLoadPdf x " + PhoneSession.ServerAddress + "site/terms");
            Assert.EndsWith("/site/terms", s.Phone.OpenedOutside.Last());

            // This call stores the account as the last used user name and marks the suggestion
            // window as successful.
            s.Do("js navigate ResetSuggestion 100001");
            var settings = SimpleIoc.Default.GetInstance<SettingsService>();
            Assert.Equal("100001", settings.LastUsedUserName);
            Assert.Equal("Success", settings.SuggestionWindowSuccess);

            s.Do("js navigate ResendPasswordResetEmail 100002 x");
            Assert.Equal("100002", settings.LastUsedAccountNumber);

            s.Do("js navigate LocationSettings");
            s.WaitFor(() => s.Phone.CurrentPage is PLEE.Views.Settings.SettingsMenuPage);
            // Menu and then Home go back to the landing page before each next call, because these
            // calls are made from it.
            s.Do("tap Menu", "tap Home", "js navigate Contests");
            s.WaitFor(() => s.Phone.WebViewShown?.Control.Title == "Contests");
            s.Do("tap Menu", "tap Home", "js navigate Deposit");
            s.WaitFor(() => s.Phone.CurrentPage is MELTEDOR.Views.Account.CardMenuPage);
            Assert.True(s.Main.IsCardMenuPageActive);
            // The script that marks the card screen appearing is read from the renderer held in
            // RendererInstance.
            Assert.Contains("OnPayPlusScreenAppear()", ((PLEE.Droid.Controls.MeltedorWebViewRenderer)PLEE.Droid.Controls.MeltedorWebViewRenderer.RendererInstance).Control.ScriptsRun);
            s.Do("tap Menu", "tap Home");
            // Leaving the card menu clears its active flag.
            Assert.False(s.Main.IsCardMenuPageActive);
            s.Do("js navigate WithDrawel");
            s.WaitFor(() => s.Phone.CurrentPage is MELTEDOR.Views.Account.WithdrawalMenuPage);
            Assert.True(s.Main.IsWithdrawMenuPageActive);
        }

        [Fact]
        public void BetLocationCheckAsksTheDeviceAndTheLocationService()
        {
            using var s = PhoneSession.Started();
            // Saves the device position so it can be put back after this test.
            var position = Android.Locations.LocationManager.Instance.Position;
            try
            {
                // With this position the check answers Failed, and with the saved position it
                // answers OnlineSucceeded.
                Android.Locations.LocationManager.Instance.Position = new Android.Locations.Location(34.05, -118.24);
                s.Do("js beforeSellBet");
                // The first check asks for fine location permission, and Allow lets it go on.
                Assert.Contains("PERMISSION android.permission.ACCESS_FINE_LOCATION", s.Screen);
                s.Do("tap Allow");
                s.WaitFor(() => Scripts(s).Any(x => x.StartsWith("OnBeforeSellBetResult")));
                Assert.Contains("OnBeforeSellBetResult({\"Success\":false,\"Result\":\"Failed\"})", Scripts(s));
                Android.Locations.LocationManager.Instance.Position = position;
                s.Do("js beforeSellBet");
                s.WaitFor(() => Scripts(s).Last().Contains("\"Result\":\"OnlineSucceeded\""));
                // With location off, the check shows an alert instead of a result.
                Android.Locations.LocationManager.Instance.IsEnabled = false;
                s.Do("js beforeSellBet");
                s.WaitFor(() => s.Phone.Activity.PendingDialogs.Any());
                Assert.Contains("ALERT Location is off", s.Screen);
            }
            finally
            {
                // Restoring here keeps a failed assertion from leaving the shared location state
                // changed.
                Android.Locations.LocationManager.Instance.Position = position;
                Android.Locations.LocationManager.Instance.IsEnabled = true;
            }
            s.Do("tap OK");

            // With beacons enabled on a device that has no scanner, an alert appears, and after OK
            // the result is BeaconFailed.
            s.Config(new Dictionary<string, object> { ["MobileService.App.IsBeaconEnabled"] = true });
            s.Do("js beforeSellBet");
            s.WaitFor(() => s.Phone.Activity.PendingDialogs.Any());
            Assert.Contains("ALERT Bluetooth error: This device has no beacon scanner.", s.Screen);
            s.Do("tap OK");
            s.WaitFor(() => Scripts(s).Last().Contains("\"Result\":\"BeaconFailed\""));
        }

        [Fact]
        public void BackButtonFollowsThePageTheSiteShows()
        {
            using var s = PhoneSession.Started();
            s.Do("link " + PhoneSession.ServerAddress + "site/help");
            s.WaitFor(() => s.Phone.WebViewShown.Control.Title == "Help");
            // BEFORESELLBET keeps Back on the Help page. BETSLIP and WALLET answer through
            // OnBackPressed(false) and OnBackPressed(true). SPORTS navigates to the sports page.
            s.Do("js setGoBackValue BEFORESELLBET", "back");
            Assert.Equal("Help", s.Phone.WebViewShown.Control.Title);
            s.Do("js setGoBackValue BETSLIP", "back");
            Assert.Equal("OnBackPressed(false)", Scripts(s).Last());
            s.Do("js setGoBackValue WALLET", "back");
            Assert.Equal("OnBackPressed(true)", Scripts(s).Last());
            s.Do("js setGoBackValue SPORTS", "back");
            s.WaitFor(() => s.Phone.WebViewShown.Control.Title == "CalvaVio Sports");

            // Setting a wallet go-back value and then pressing Back on the card menu must return
            // to the landing page and clear that value to empty.
            s.Do("js navigate Deposit", "js setWalletGoBackValue PAYPLUSDEPOSIT");
            s.WaitFor(() => s.Phone.CurrentPage is MELTEDOR.Views.Account.CardMenuPage);
            s.Do("back");
            s.WaitFor(() => s.Phone.CurrentPage is MELTEDOR.Views.LandingPage);
            Assert.Equal(string.Empty, PLEE.Droid.Controls.MeltedorWebViewRenderer.RendererInstance.WalletGobackValue);

            // With HOME, Back finishes the activity.
            s.Do("js setGoBackValue HOME", "back");
            Assert.True(s.Phone.Activity.IsFinishing);
        }
    }
}
