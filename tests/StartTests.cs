/*
 * Checks the app's start. The landing page loads with the server's SSO session id in its URL, the
 * player is not logged in, and the menu offers only logged-out items. With an unreachable server
 * address, an alert appears whose Close button finishes the activity.
 */
using System.Linq;
using GalaSoft.MvvmLight.Ioc;
using PLEE.ViewModels;
using Xunit;

namespace CalvaVio.Tests
{
    public class StartTests
    {
        [Fact]
        public void AppStartsWithTheLandingPageLoadedInTheServersSession()
        {
            // Built directly instead of through Started, so that the wait for the landing page
            // title is spelled out here.
            using var s = new PhoneSession();
            s.WaitFor(() => s.Phone.WebViewShown?.Control.Title == "CalvaVio Sports");

            var vm = SimpleIoc.Default.GetInstance<VmMain>();
            string sessionId = PLEE.ServiceModel.Account.SessionProvider.SSOSession.Token;
            Assert.NotNull(sessionId);
            // The landing URL must end with the token held by SessionProvider.SSOSession.
            Assert.EndsWith("landing?sessionId=" + sessionId, s.Phone.WebViewShown.Control.Url);
            Assert.Contains("Not logged in", s.Screen);
            Assert.IsType<MELTEDOR.ViewModels.VmMeltedorMain>(vm);
            // With no other conversion data, the status recorded is "Organic".
            Assert.Equal("Organic", PLEE.Droid.AppsFlyerConversionDelegate.ConversionData["af_status"]);

            string menu = s.Do("tap Menu");
            Assert.Contains("[Help]", menu);
            Assert.Contains("[Settings]", menu);
            Assert.DoesNotContain("[Cashier]", menu);
            Assert.DoesNotContain("[My Account]", menu);
            Assert.DoesNotContain("[Logout]", menu);
        }

        [Fact]
        public void WithTheServerDownTheUserIsToldAndMayCloseTheApp()
        {
            // No service answers at this address, so start-up must end in the Services Unavailable
            // alert.
            using var s = new PhoneSession("http://127.0.0.1:9/");
            s.WaitFor(() => s.Phone.Activity.PendingDialogs.Any());
            Assert.Contains("ALERT Services Unavailable", s.Screen);

            s.Do("tap Close");
            Assert.True(s.Phone.Activity.IsFinishing);
        }
    }
}
