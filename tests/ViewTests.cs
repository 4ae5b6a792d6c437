/*
 * Builds the app's pages and several of its views with matching view models and checks that each
 * named element can be found. Check sets the binding context before looking up the names. A log
 * listener collects every warning while the pages are built, and it is removed in finally. After
 * that, any warning whose category starts with "Binding" fails the test.
 */
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.Ioc;
using MELTEDOR;
using MELTEDOR.ViewModels;
using MELTEDOR.ViewModels.Account;
using MELTEDOR.ViewModels.Settings;
using MELTEDOR.Views;
using MELTEDOR.Views.Account;
using MELTEDOR.Views.Workflow;
using PLEE.ServiceModel.Account;
using PLEE.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace CalvaVio.Tests
{
    public class ViewTests
    {
        /// <summary>
        /// Keeps each warning as "category: message" so the final assert can pick out binding
        /// warnings by prefix.
        /// </summary>
        sealed class BindingWarnings : LogListener
        {
            public readonly List<string> Messages = new List<string>();
            public override void Warning(string category, string message) => Messages.Add(category + ": " + message);
        }

        /// <summary>
        /// The binding context is set first so bindings resolve now and log a warning for a bad
        /// path. Each name must exist, and a failure names the page and the missing element.
        /// </summary>
        static void Check(Page page, object viewModel, params string[] names)
        {
            page.BindingContext = viewModel;
            foreach (string name in names)
                Assert.True(page.FindByName<Element>(name) != null, $"{page.GetType().Name} has no {name}");
        }

        [Fact]
        public void EveryPageAndViewBuildsWithItsViewModelAndItsBindingsResolve()
        {
            using var s = new PhoneSession();
            // Any loaded title will do; the session only has to finish starting the app so the
            // registered view models exist.
            s.WaitFor(() => s.Phone.WebViewShown?.Control.Title != null);
            var warnings = new BindingWarnings();
            Log.Listeners.Add(warnings);
            try
            {
                var main = (VmMeltedorMain)SimpleIoc.Default.GetInstance<VmMain>();
                Check(new LandingPage(), main, "WebView");
                Check(new MenuPage(), main.MainMenu, "TopSpacer");
                var login = new LoginPage();
                Check(login, new VmMeltedorLogin("100001"), "PseudoStatusBar", "FooterBar");
                Assert.Contains(login.Descendants(), e => e is PLEE.Controls.LoginEntry entry && entry.EntryType == "Password" && entry.ReturnCommand != null);
                // EmailEntryFields is a control template, so it is hosted in a ContentView whose
                // binding context comes from the StackLayout around it. Each email entry must get
                // a NextView.
                var emailFields = new ContentView { ControlTemplate = new EmailEntryFields() };
                new StackLayout { BindingContext = new VmMeltedorLogin("ann.lee@example.com"), Children = { emailFields } };
                Assert.Contains(emailFields.Descendants(), e => e is PLEE.Controls.LoginEntry entry && entry.NextView != null);
                Check(new PwdExpiredPage(), new VmMELTEDORPwdExpired("Old2020"), "NewPasswordEntry", "RepeatNewPasswordEntry", "PseudoStatusBar");
                Check(new NewPwdExpiredPage(), new VmMELTEDORNewPwdExpired(true, new NewPwdExpiredEventArgs { Password = "Old2020", AccountNumber = "100005" }), "EmailEntry", "PasswordEntry", "CenteredStackLayout", "PseudoStatusBar");
                Check(new TwoFactorAuthPage(), new VmTwoFactorAuth(), "datePicker");
                Check(new MultiFactorAuthPage(), new VmMultiFactorAuth("gus.hale@example.com"), "step1", "step2", "step3", "step4", "step5", "step6");
                Check(new WebWorkflowPage(), new VmMeltedorModalWebWorkflow("Help", PhoneSession.ServerAddress + "site/help"), "WebView", "PseudoStatusBar");
                Check(new MainWebviewDetail(), new VmMeltedorMainWebDetailWorkflow("Sportsbook", PhoneSession.ServerAddress + "site/sportsbook"), "WebView", "PseudoStatusBar");
                // The card and withdrawal menu pages find no named elements, but building them
                // must set the matching flag on the main view model.
                Check(new CardMenuPage(), main);
                Assert.True(main.IsCardMenuPageActive);
                Check(new WithdrawalMenuPage(), main);
                Assert.True(main.IsWithdrawMenuPageActive);
                var account = new PLEE.Views.MyAccountPage();
                Check(account, new VmMeltedorMyAccount());
                Assert.Contains(account.Descendants(), e => e is BalancePanel);
                Assert.Contains(account.Descendants(), e => e is AcctMenu);
                var settings = new PLEE.Views.Settings.SettingsMenuPage();
                Check(settings, new VmMeltedorSettingsMenu());
                Assert.Contains(settings.Descendants(), e => e is MELTEDOR.Views.Settings.SettingsMenu);
                // Settle runs queued work, so binding warnings raised later are caught before the
                // listener is removed.
                s.Phone.Settle();
            }
            finally
            {
                Log.Listeners.Remove(warnings);
            }
            Assert.DoesNotContain(warnings.Messages, m => m.StartsWith("Binding"));
        }
    }
}
