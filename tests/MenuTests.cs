/*
 * Drives the app's menu through PhoneSession as a player would, and checks where each item leads:
 * web workflow pages that open and close, the contact, cashier and account pages that carry the
 * login token, the history lists, the default bet setting and the menu items that config turns on.
 * Each test starts its own session. LoggedIn also logs a user in and waits until the landing page
 * reports it. Input goes through Do, which runs each line and lets the app settle. Outcomes that
 * arrive later are polled with WaitFor rather than asserted at once.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Ioc;
using MELTEDOR.ViewModels;
using PLEE.Services;
using PLEE.ViewModels;
using Xunit;

namespace CalvaVio.Tests
{
    public class MenuTests
    {
        /// <summary>
        /// Yields null while no web view is shown, so a WaitFor condition that compares it to a
        /// title stays false until a page appears instead of throwing.
        /// </summary>
        static string Web(PhoneSession s) => s.Phone.WebViewShown?.Control.Title;

        /// <summary>
        /// The default user "100003" is shown an extra page with a "Continue" link before the login
        /// finishes. Other users skip that step and go straight to the final wait.
        /// </summary>
        static PhoneSession LoggedIn(string user = "100003")
        {
            var s = PhoneSession.Started();
            s.Login(user, "Bet2024");
            if (user == "100003")
            {
                // Waits for the Continue link, then passes its value to "link" so the app handles
                // it as a tapped URL.
                s.WaitFor(() => s.Phone.WebViewShown?.Control.Links.Any(l => l.Key == "Continue") == true);
                s.Do("link " + s.Phone.WebViewShown.Control.Links.First(l => l.Key == "Continue").Value);
            }
            // Both paths end here: the login counts as done only once the shown web view's text
            // contains "Logged in".
            s.WaitFor(() => s.Phone.WebViewShown?.Control.Text?.Contains("Logged in") == true);
            return s;
        }

        [Fact]
        public void MenuPagesOpenInTheWebWorkflowAndClose()
        {
            using var s = PhoneSession.Started();
            foreach (var (item, title) in new[] { ("Help", "Help"), ("Terms and Conditions", "Terms and Conditions"), ("House Rules", "House Rules"), ("Responsible Gaming", "Responsible Gaming") })
            {
                s.Do("tap Menu", "tap " + item);
                // The menu must be hidden as soon as an item is tapped, before its page has
                // loaded.
                Assert.False(s.Main.IsMenuVisible);
                s.WaitFor(() => Web(s) == title);
                s.Do("link quatavan://done");
                s.WaitFor(() => s.Phone.CurrentPage is MELTEDOR.Views.LandingPage);
            }
            // Help is opened again to check the × button as a way out; Contact below checks the
            // back key.
            s.Do("tap Menu", "tap Help");
            s.WaitFor(() => Web(s) == "Help");
            s.Do("tap ×");
            s.WaitFor(() => s.Phone.CurrentPage is MELTEDOR.Views.LandingPage);
            s.Do("tap Menu", "tap Contact");
            s.WaitFor(() => Web(s) == "Contact Us");
            // Logged out, the Contact URL ends with the app query alone; the cashier test checks
            // that a sessionKey is appended once logged in.
            Assert.EndsWith("contact?app=CalvaVio", s.Phone.WebViewShown.Control.Url);
            s.Do("back");
            s.WaitFor(() => s.Phone.CurrentPage is MELTEDOR.Views.LandingPage);

            var failing = new VmMeltedorModalWebWorkflow("Broken", PhoneSession.ServerAddress + "site/missing");
            // The workflow points at a path the server does not serve. Execute is non-public, so
            // reflection calls it once the modal push completes, and Unwrap yields Execute's own
            // task.
            Task done = SimpleIoc.Default.GetInstance<NavigationService2>().PushModal(ViewKey.MELTEDORModalWebWorkflow, failing).ContinueWith(_ => (Task)typeof(VmMeltedorModalWebWorkflow).GetMethod("Execute", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(failing, null)).Unwrap();
            s.WaitFor(() => s.Phone.Activity.PendingDialogs.Any());
            Assert.Contains("ALERT Connection Error", s.Screen);
            s.Do("tap OK");
            // After OK on the Connection Error alert, the workflow's task ends canceled.
            s.WaitFor(() => done.IsCanceled);
            // The modal was pushed directly rather than through the menu, so it is popped here;
            // the returned task is discarded.
            _ = SimpleIoc.Default.GetInstance<NavigationService2>().PopModal();

            s.Do("tap Menu", "tap Home");
            // Home switches to the landing page at once, so no wait comes before this assert.
            Assert.IsType<MELTEDOR.Views.LandingPage>(s.Phone.CurrentPage);
        }

        [Fact]
        public void CashierUsesTheTokenAndAnnouncesTheBalance()
        {
            using var s = LoggedIn();
            s.Do("tap Menu", "tap Contact");
            s.WaitFor(() => Web(s) == "Contact Us");
            // Logged in, the Contact URL carries the SSO token from the auth delegate data as the
            // sessionKey value.
            Assert.Contains("&sessionKey=" + VmMain.AuthDelegateData["Meltedor.SsoToken"], s.Phone.WebViewShown.Control.Url);
            s.Do("link quatavan://done");
            s.WaitFor(() => s.Phone.CurrentPage is MELTEDOR.Views.LandingPage);

            var balances = new List<PLEE.ServiceModel.Account.GetBalanceResp>();
            // Records every BalanceUpdated message, with the list itself as the subscriber, so the
            // test can count the updates.
            Messaging.Subscribe<PLEE.ServiceModel.Account.GetBalanceResp>(balances, MessageType.BalanceUpdated, (sender, b) => balances.Add(b));
            s.Do("tap Menu", "tap Cashier");
            s.WaitFor(() => Web(s) == "Cashier");
            Assert.Contains("Account 100003, balance 75.50", s.Phone.WebViewShown.Control.Text);
            s.Do("link quatavan://done");
            // Closing the cashier must both publish exactly one balance update and run
            // OnWithDrawalSuccess() in the page. The balance carried, 75.50, matches the text the
            // cashier showed.
            s.WaitFor(() => balances.Count == 1 && s.Phone.WebViewShown?.Control.ScriptsRun.Contains("OnWithDrawalSuccess()") == true);
            Assert.Equal(75.50m, balances[0].Balance);
        }

        [Fact]
        public void MyAccountShowsBalancesAndItsPages()
        {
            using var s = LoggedIn();
            string account = s.Do("tap Menu", "tap My Account");
            s.WaitFor(() => s.Screen.Contains("100003"));
            Assert.Contains("75.50", s.Screen);
            s.Do("tap Transactions");
            s.WaitFor(() => Web(s) == "Transactions");
            // The Transactions URL carries the same SSO token, but under token= rather than
            // sessionKey=.
            Assert.Contains("token=" + VmMain.AuthDelegateData["Meltedor.SsoToken"], s.Phone.WebViewShown.Control.Url);
            s.Do("link quatavan://done");
            s.WaitFor(() => s.Phone.CurrentPage is PLEE.Views.MyAccountPage);
            s.Do("tap Account Settings");
            s.WaitFor(() => Web(s) == "Account Settings");
            // The logoutconfirmation link from Account Settings logs the player out and returns to
            // the landing page.
            s.Do("link quatavan://logoutconfirmation");
            s.WaitFor(() => !s.Main.IsLoggedIn && s.Phone.CurrentPage is MELTEDOR.Views.LandingPage);
        }

        [Fact]
        public void HistoryAndPendingTicketsListWhatTheServerGives()
        {
            // User 100001 is used here; the rows are matched as the screen renders them, each
            // starting with "- ".
            using var s = LoggedIn("100001");
            s.Do("tap Menu", "tap My Account", "tap History");
            s.WaitFor(() => s.Screen.Contains("- Won: Giants +3.5  2026-12-03  70.00"));
            s.Do("tap Menu", "tap My Account", "tap Pending Tickets");
            s.WaitFor(() => s.Screen.Contains("- Jets ML  2026-12-13  20.00"));
        }

        [Fact]
        public void SettingsSetTheDefaultBetsTheWebPageGets()
        {
            using var s = LoggedIn("100001");
            s.Do("tap Menu", "tap Settings", "tap Default Bet Amounts");
            Assert.Contains("PROMPT Default Bet Amounts", s.Screen);
            // The typed amounts are kept after leaving the settings. "js getServiceAddresses" asks
            // for what the page is given, and the single line starting "(the page got) {" holds
            // that JSON.
            s.Do("type Amounts 10,20,50", "tap Menu", "tap Home");
            var output = new System.IO.StringWriter();
            s.Phone.Run(new System.IO.StringReader("js getServiceAddresses"), output);
            string addresses = output.ToString().Split('\n').Single(l => l.StartsWith("(the page got) {"));
            Assert.Contains("\"DefaultBetAmount\":\"10,20,50\"", addresses);
            Assert.Contains("\"AccountNumber\":\"100001\"", addresses);
        }

        [Fact]
        public void FrameworkItemsStayHiddenUnlessTheConfigTurnsThemOn()
        {
            using var s = PhoneSession.Started();
            // Do returns the screen text, so the open menu lists its items as [Name].
            string menu = s.Do("tap Menu");
            Assert.DoesNotContain("[Sports]", menu);
            Assert.DoesNotContain("[Live]", menu);
            // This tap closes the menu before the config changes.
            s.Do("tap Menu");
            // Config fills the config store and logs out so the app reads it again; with both keys
            // true, Sports and Live must now be listed.
            s.Config(new Dictionary<string, object> { ["MobileService.App.Menu.Sports"] = true, ["MobileService.App.Menu.Live"] = true });
            menu = s.Do("tap Menu");
            Assert.Contains("[Sports]", menu);
            Assert.Contains("[Live]", menu);
            s.Do("tap Sports");
            s.WaitFor(() => Web(s) == "Sports");
        }
    }
}
