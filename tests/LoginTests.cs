/*
 * Covers the app's login paths end to end through a PhoneSession: the native login page with an
 * account number or an e-mail, a post-login sign-on web page, automatic login requested by the web
 * page, the logout callbacks, the session reminder's states, and the helpers on the login page.
 * Most tests drive the UI with Do and WaitFor, then check the landing text, the scripts the web
 * view ran and the flags on s.Main together. Some checks read internals directly, such as
 * VmMain.AuthDelegateData, a private field read by reflection, the Trace output and the Java side
 * of the SDK, so they depend on those names.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GalaSoft.MvvmLight.Ioc;
using PLEE.Services;
using PLEE.ViewModels;
using Xamarin.Forms;
using Xunit;
using JavaSdk = JavaSide.Com.Galrinix.GalriNixLib;

namespace CalvaVio.Tests
{
    public class LoginTests
    {
        /// <summary>
        /// Returns null while no web view is shown, which is why callers compare with == true.
        /// </summary>
        static string Landing(PhoneSession s) => s.Phone.WebViewShown?.Control.Text;

        [Fact]
        public void AccountNumberLoginLogsThePlayerIn()
        {
            using var s = PhoneSession.Started();
            string login = s.Do("js navigate Login", "type UserNameEntry 100001", "type PasswordEntry Bet");
            // The three-letter password must keep Login disabled; Bet2024 is accepted later.
            Assert.Contains("[Login] (disabled)", login);
            s.Do("type PasswordEntry Wrong99", "tap Login");
            // A wrong password raises a failure dialog, and after OK the player stays on the login
            // page.
            s.WaitFor(() => s.Phone.Activity.PendingDialogs.Count > 0);
            Assert.Contains("Login Failed: Invalid account number or password", s.Screen);
            s.Do("tap OK");
            Assert.IsType<MELTEDOR.Views.LoginPage>(s.Phone.CurrentPage);

            s.Do("type PasswordEntry Bet2024", "tap Login");
            s.WaitFor(() => Landing(s)?.Contains("Logged in as 100001") == true);
            // A successful login must also run OnLoggedIn with the account number in the web view.
            Assert.Contains("OnLoggedIn('100001')", s.Phone.WebViewShown.Control.ScriptsRun);
            Assert.True(s.Main.IsLoggedIn);
            string menu = s.Do("tap Menu");
            Assert.Contains("[Cashier]", menu);
            Assert.Contains("[My Account]", menu);
            Assert.Contains("[Logout]", menu);
        }

        [Fact]
        public void EmailLoginChecksTheAddress()
        {
            using var s = PhoneSession.Started();
            // With LoginType set to Email, the page uses the e-mail entries, and an address
            // without a domain is rejected.
            s.Config(new Dictionary<string, object> { ["MobileService.App.LoginType"] = "Email" });
            string login = s.Do("js navigate Login", "type UserNameEmailEntry ann.lee@", "type PasswordEmailEntry Bet2024");
            Assert.Contains("Please enter a valid email address", login);
            Assert.Contains("[Login] (disabled)", login);
            s.Do("type UserNameEmailEntry ann.lee@example.com", "tap Login");
            s.WaitFor(() => Landing(s)?.Contains("Logged in as 100001") == true);
        }

        [Fact]
        public void PostLoginSignOnEndsWithTheTokenOrWithNoLogin()
        {
            using var s = PhoneSession.Started();
            // Account 100003 is taken to a sign-on page after the password step.
            s.Login("100003", "Bet2024");
            s.WaitFor(() => s.Phone.WebViewShown?.Control.Title == "Signing you in");
            // The NoSso link raises an alert while the sign-on page stays; after OK the player is
            // still logged out.
            s.Do("link quatavan://NoSso");
            Assert.Contains("ALERT Error: Your login failed due to a technical problem.", s.Screen);
            Assert.Equal("Signing you in", s.Phone.WebViewShown.Control.Title);
            s.Do("tap OK");
            Assert.False(s.Main.IsLoggedIn);

            s.Do("tap Login");
            s.WaitFor(() => s.Phone.WebViewShown?.Control.Links.Any(l => l.Key == "Continue") == true);
            // Trace output is captured only around the successful sign-on, and the listener is
            // removed afterwards.
            var log = new System.IO.StringWriter();
            var listener = new System.Diagnostics.TextWriterTraceListener(log);
            System.Diagnostics.Trace.Listeners.Add(listener);
            s.Do("link " + s.Phone.WebViewShown.Control.Links.First(l => l.Key == "Continue").Value);
            s.WaitFor(() => Landing(s)?.Contains("Logged in as 100003") == true);
            System.Diagnostics.Trace.Listeners.Remove(listener);
            // The stored token must be 32 characters long. The log must show the navigation with
            // the link masked and must never contain the token itself.
            Assert.True(VmMain.AuthDelegateData.TryGetValue("Meltedor.SsoToken", out string token) && token.Length == 32);
            Assert.Contains("Navigating to quatavan://***", log.ToString());
            Assert.DoesNotContain(token, log.ToString());
        }

        [Fact]
        public void WebPageAutoLoginTracksKyc()
        {
            using var s = PhoneSession.Started();
            // Resetting before the auto login means the recorded id and events come only from this
            // login.
            JavaSdk.Reset();
            s.Do("js navigate DoAutoLogin 100001 Bet2024");
            s.WaitFor(() => Landing(s)?.Contains("Logged in as 100001") == true);
            // The customer id reported for account 100001 is "1".
            Assert.Equal("1", JavaSdk.getInstance().CustomerUserId);
            Assert.Contains(JavaSdk.getInstance().Events, e => e.Key == "af_kyc_success");
        }

        [Fact]
        public void LogoutsEndInTheirCallbacks()
        {
            using var s = PhoneSession.Started();
            s.Login("100001", "Bet2024");
            s.WaitFor(() => Landing(s)?.Contains("Logged in") == true);
            string oldUrl = s.Phone.WebViewShown.Control.Url;
            s.Do("tap Menu", "tap Logout");
            s.WaitFor(() => Landing(s)?.Contains("Not logged in") == true);
            // Logging out must load a different URL and run the logout callback.
            Assert.NotEqual(oldUrl, s.Phone.WebViewShown.Control.Url);
            Assert.Contains("OnLoggedOut('LOGOUTCALLBACK')", s.Phone.WebViewShown.Control.ScriptsRun);
            Assert.False(s.Main.IsLoggedIn);

            s.Do("js navigate DoAutoLogin 100001 Bet2024");
            s.WaitFor(() => s.Main.IsLoggedIn);
            s.Do("js navigate PasswordLogout");
            // Each kind of logout runs its own callback, and RegistrationLogout does so even when
            // the player is already logged out.
            Assert.Contains("OnLoggedOut('PASSWORDLOGOUTCALLBACK')", s.Phone.WebViewShown.Control.ScriptsRun);
            Assert.False(s.Main.IsLoggedIn);
            s.Do("js navigate RegistrationLogout");
            Assert.Contains("OnLoggedOut('REGISTRATIONLOGOUTCALLBACK')", s.Phone.WebViewShown.Control.ScriptsRun);
        }

        [Fact]
        public void SessionReminderRunsWhileLoggedInAndAwake()
        {
            using var s = PhoneSession.Started();
            var notifier = DependencyService.Get<MELTEDOR.Services.SessionDurationNotifier>();
            // Reads the notifier's private _state field through reflection as text; renaming that
            // field breaks this test.
            string State() => notifier.GetType().GetField("_state", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(notifier).ToString();
            s.Do("js navigate DoAutoLogin 100001 Bet2024");
            s.WaitFor(() => State() == "LoggedIn");
            // Pausing suspends the reminder, resuming brings back LoggedIn, and logging out ends
            // with LoggedOut.
            s.Do("pause");
            Assert.Equal("Suspended", State());
            s.Do("resume");
            s.WaitFor(() => State() == "LoggedIn");
            s.Do("js navigate Logout");
            s.WaitFor(() => State() == "LoggedOut");
        }

        [Fact]
        public void LoginScreenHelpsThePlayer()
        {
            using var s = PhoneSession.Started();
            s.Do("js navigate Login", "tap Forgot password?");
            s.WaitFor(() => s.Phone.WebViewShown?.Control.Title == "Forgot Password");
            // The done link closes the forgot-password page and returns to the login page.
            s.Do("link quatavan://done");
            Assert.IsType<MELTEDOR.Views.LoginPage>(s.Phone.CurrentPage);

            s.Do("tap img_rg.png");
            s.WaitFor(() => s.Phone.WebViewShown?.Control.Title == "Responsible Gaming");
            // Back from the responsible gaming page returns to the login page.
            s.Do("back");
            Assert.IsType<MELTEDOR.Views.LoginPage>(s.Phone.CurrentPage);
            s.Do("tap img_dge.png");
            // This image link opens outside the app instead of inside it.
            Assert.EndsWith("/site/dge", s.Phone.OpenedOutside.Last());

            // Finds the password entry by its control type and EntryType, then casts it to Entry
            // to read IsPassword.
            var password = (Entry)s.Phone.CurrentPage.Descendants().First(e => e is PLEE.Controls.LoginEntry l && l.EntryType == "Password");
            Assert.True(password.IsPassword);
            ((MELTEDOR.ViewModels.VmMeltedorLogin)s.Phone.CurrentPage.BindingContext).ShowHidePasswordCommand.Execute(null);
            Assert.False(password.IsPassword);
            s.Do("tap Cancel");

            // A stored ResetPinSuccess makes the login page show the PIN-reset notice.
            SimpleIoc.Default.GetInstance<SettingsService>().ResetPinSuccess = "ResetSuccess";
            Assert.Contains("Your PIN was reset. Log in with your new PIN.", s.Do("js navigate Login"));
            s.Do("tap Cancel");

            s.Config(new Dictionary<string, object> { ["MobileService.App.IsNewSignUpRequired"] = true });
            // The value is cleared before login is opened again with sign-up required.
            SimpleIoc.Default.GetInstance<SettingsService>().ResetPinSuccess = null;
            Assert.Contains("New here?", s.Do("js navigate Login"));
            // Tapping the control whose text is this character hides the sign-up prompt.
            s.Do("tap \ue0eb");
            Assert.DoesNotContain("New here?", s.Screen);
            s.Do("tap Cancel");

            // Account 100002 gets a notice after login, and its sportsbook link must open a
            // logged-in Sportsbook page that asks for an ID upload over https.
            s.Do("js navigate Login", "type UserNameEntry 100002", "type PasswordEntry Bet2024", "tap Login");
            s.WaitFor(() => s.Screen.Contains("[Ok, thanks!]"));
            s.Do("tap our sportsbook site");
            s.WaitFor(() => s.Phone.CurrentPage is MELTEDOR.Views.MainWebviewDetail);
            Assert.True(s.Main.IsLoggedIn);
            Assert.Equal("Sportsbook", s.Phone.CurrentPage.Title);
            s.WaitFor(() => s.Screen.Contains("Upload a government ID to verify your account."));
            Assert.StartsWith("https://", s.Phone.WebViewShown.Control.Url);
        }
    }
}
