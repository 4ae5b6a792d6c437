/*
 * Drives the dialogs that can follow a password check through a PhoneSession: two kinds of
 * expired-password page, identity questions, and a code sent by e-mail. Each test sends text
 * commands such as "type", "tap" and "js navigate", then polls with WaitFor until the expected
 * page, dialog or landing text appears. Each test account leads to its own dialog page, as the
 * table in the cancel test shows. Assertions read the rendered screen text, the stored settings
 * and view-model state, so they check both what the player sees and what the app kept.
 */
using System.Linq;
using System.Threading;
using GalaSoft.MvvmLight.Ioc;
using PLEE.Services;
using Xunit;

namespace CalvaVio.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Returns the text of the shown web view, or null while none is shown; callers compare
        /// with == true so that null counts as not logged in yet.
        /// </summary>
        static string Landing(PhoneSession s) => s.Phone.WebViewShown?.Control.Text;

        /// <summary>
        /// Only submits the form and does not wait, so every caller follows it with a WaitFor on
        /// the page it expects.
        /// </summary>
        static void StartLogin(PhoneSession s, string user, string password)
        {
            s.Do("js navigate Login", $"type UserNameEntry {user}", $"type PasswordEntry {password}", "tap Login");
        }

        [Fact]
        public void ExpiredPasswordWithEmailStepSavesBothAndTheNextLoginWorks()
        {
            using var s = PhoneSession.Started();
            StartLogin(s, "100005", "Old2020");
            s.WaitFor(() => s.Phone.CurrentPage is MELTEDOR.Views.NewPwdExpiredPage);
            Assert.Contains("Update your e-mail and password", s.Screen);
            // These inputs must leave Save disabled, unlike the full address and password typed
            // next; the text returned by Do is where the disabled button is checked.
            string typed = s.Do("type EmailEntry ed.fox@example", "type PasswordEntry wager");
            Assert.Contains("[Save] (disabled)", typed);
            s.Do("type EmailEntry ed.fox@example.com", "type PasswordEntry Wager2024", "tap Save");
            s.WaitFor(() => s.Phone.CurrentPage is not MELTEDOR.Views.NewPwdExpiredPage);
            // Saving stores the new address as the last used user name but does not log the player
            // in.
            Assert.Equal("ed.fox@example.com", SimpleIoc.Default.GetInstance<SettingsService>().LastUsedUserName);
            Assert.False(s.Main.IsLoggedIn);

            // The login page now prefills the user name from that stored address.
            Assert.Contains("<UserNameEntry: ed.fox@example.com>", s.Do("js navigate Login"));
            s.Do("type PasswordEntry Wager2024", "tap Login");
            // The landing still names account 100005, so a login with the saved address reaches
            // the same account.
            s.WaitFor(() => Landing(s)?.Contains("Logged in as 100005") == true);
        }

        [Fact]
        public void LegacyExpiredPasswordChangesItAndLogsIn()
        {
            using var s = PhoneSession.Started();
            StartLogin(s, "100004", "Old2020");
            s.WaitFor(() => s.Phone.CurrentPage is MELTEDOR.Views.PwdExpiredPage);
            // The mismatch message must appear from typing alone, before any tap.
            s.Do("type NewPasswordEntry Fresh2024", "type RepeatNewPasswordEntry Fresh2025");
            Assert.Contains("Passwords don't match.", s.Screen);
            s.Do("type RepeatNewPasswordEntry Fresh2024", "tap Change Password");
            s.WaitFor(() => Landing(s)?.Contains("Logged in as 100004") == true);
        }

        [Fact]
        public void TwoFactorConfirmsTheIdentityOrEndsAfterTooManyTries()
        {
            using var s = PhoneSession.Started();
            StartLogin(s, "100006", "Bet2024");
            s.WaitFor(() => s.Phone.CurrentPage is MELTEDOR.Views.TwoFactorAuthPage);
            // A wrong SSN answer raises a dialog, which has to be closed with OK before the
            // corrected answer is typed.
            s.Do("type datePicker 05/17/1980", "type SSNEntry 1111", "tap Submit");
            s.WaitFor(() => s.Phone.Activity.PendingDialogs.Any());
            Assert.Contains("do not match our records", s.Screen);
            s.Do("tap OK", "type SSNEntry 4321", "tap Submit");
            s.WaitFor(() => Landing(s)?.Contains("Logged in as 100006") == true);

            s.Do("js navigate Logout");
            // Waiting for both flags keeps the second login from starting while the logout is
            // still busy.
            s.WaitFor(() => !s.Main.IsLoggedIn && !s.Main.IsBusy);
            StartLogin(s, "100006", "Bet2024");
            s.WaitFor(() => s.Phone.CurrentPage is MELTEDOR.Views.TwoFactorAuthPage);
            s.Do("type datePicker 05/17/1980", "type SSNEntry 1111");
            // Two failed submits are each dismissed. The third one below must leave the page with
            // the player still logged out.
            for (int i = 0; i < 2; i++)
            {
                s.Do("tap Submit");
                s.WaitFor(() => s.Phone.Activity.PendingDialogs.Any());
                s.Do("tap OK");
            }
            s.Do("tap Submit");
            s.WaitFor(() => s.Phone.CurrentPage is not MELTEDOR.Views.TwoFactorAuthPage);
            Assert.False(s.Main.IsLoggedIn);
        }

        [Fact]
        public void MultiFactorChecksTheEmailedCode()
        {
            using var s = PhoneSession.Started();
            // Counts the mails already sent, so the wait below passes only when a new code mail
            // has arrived.
            int sent = PhoneSession.ServerState.Mail("gus.hale@example.com").Count;
            StartLogin(s, "100007", "Bet2024");
            s.WaitFor(() => PhoneSession.ServerState.Mail("gus.hale@example.com").Count > sent && s.Screen.Contains("g******e@example.com"));
            // Takes the six characters right after the fixed prefix of the newest mail.
            string code = PhoneSession.ServerState.Mail("gus.hale@example.com").Last().Substring("Your CalvaVio login code is ".Length, 6);
            // Makes sure the wrong code can never equal the real one: a real 000000 gives 111111,
            // and any other code gives 000000.
            string wrong = code == "000000" ? "111111" : "000000";
            // Each digit goes into its own entry, for example wrong[0] into step1 and wrong[5]
            // into step6, and then Submit is tapped.
            s.Do(Enumerable.Range(1, 6).Select(i => $"type step{i} {wrong[i - 1]}").Append("tap Submit").ToArray());
            s.WaitFor(() => s.Phone.Activity.PendingDialogs.Any());
            Assert.Contains("The code is not right", s.Screen);
            s.Do("tap OK");

            // A tick that is due runs before the answer to a resend: the countdown goes on from the new code's time.
            var vm = (MELTEDOR.ViewModels.VmMultiFactorAuth)s.Phone.CurrentPage.BindingContext;
            // Sleeping past one second makes a tick due when Resend is tapped.
            Thread.Sleep(1100);
            s.Do("tap Resend code");
            s.WaitFor(() => s.Screen.Contains("We sent a new code to"));
            // The remaining time must fall below the full length, which shows that the countdown
            // kept running after the new code.
            s.WaitFor(() => vm.OTPTimeLapseForTwoFA < vm.TimeLapseForTwoFA, 5);

            // Too many resends stop the countdown, and coming back from the background leaves it stopped.
            for (int i = 0; i < 2; i++)
            {
                // Waits until more than one unit has gone, so that a reset caused by the resend
                // shows up as a rise in the remaining value.
                s.WaitFor(() => vm.OTPTimeLapseForTwoFA < vm.TimeLapseForTwoFA - 1);
                double before = vm.OTPTimeLapseForTwoFA;
                s.Do("tap Resend code");
                s.WaitFor(() => vm.OTPTimeLapseForTwoFA > before);
            }
            // This is the fourth resend in the test, and it is refused.
            s.Do("tap Resend code");
            Assert.Contains("Too many attempts.", s.Screen);
            // Reads the newest mail again, because the resends replaced the code that is typed
            // later.
            code = PhoneSession.ServerState.Mail("gus.hale@example.com").Last().Substring("Your CalvaVio login code is ".Length, 6);
            s.Do("pause", "resume");
            // Samples the remaining time after resume; it must be the same after another second
            // and a Settle.
            double left = vm.OTPTimeLapseForTwoFA;
            Thread.Sleep(1100);
            s.Phone.Settle();
            Assert.Equal(left, vm.OTPTimeLapseForTwoFA);

            // The help path must go to the contact page and back to the same multi-factor page, so
            // that vm still belongs to the page used below.
            s.Do("tap I no longer have this e-mail");
            Assert.Contains("If you no longer have this e-mail address, please contact us.", s.Screen);
            s.Do("tap Contact us");
            s.WaitFor(() => s.Phone.CurrentPage is MELTEDOR.Views.MainWebviewDetail);
            s.Do("back");
            s.WaitFor(() => s.Phone.CurrentPage is MELTEDOR.Views.MultiFactorAuthPage);

            s.Do(Enumerable.Range(1, 6).Select(i => $"type step{i} {code[i - 1]}").ToArray());
            vm.SubmitCommand.Execute(null);
            s.WaitFor(() => Landing(s)?.Contains("Logged in as 100007") == true);
        }

        [Fact]
        public void CancelLeavesThePlayerLoggedOut()
        {
            using var s = PhoneSession.Started();
            // Four accounts, each paired with the dialog page its login is expected to open.
            foreach (var (user, password, page) in new[] { ("100008", "Old2020", typeof(MELTEDOR.Views.PwdExpiredPage)), ("100009", "Old2020", typeof(MELTEDOR.Views.NewPwdExpiredPage)), ("100006", "Bet2024", typeof(MELTEDOR.Views.TwoFactorAuthPage)), ("100007", "Bet2024", typeof(MELTEDOR.Views.MultiFactorAuthPage)) })
            {
                StartLogin(s, user, password);
                // Compares exact types, so a page of a derived type would not match.
                s.WaitFor(() => s.Phone.CurrentPage?.GetType() == page);
                // A double tap: the second click comes before the dialog has closed.
                var cancel = s.Phone.CurrentPage.Descendants().OfType<Xamarin.Forms.Button>().First(b => b.Text == "Cancel").Command;
                cancel.Execute(null);
                cancel.Execute(null);
                // After both executions the flow must end on the landing page, logged out, with no
                // dialog left pending from the second click.
                s.Phone.Settle();
                s.WaitFor(() => s.Phone.CurrentPage is MELTEDOR.Views.LandingPage);
                Assert.False(s.Main.IsLoggedIn);
                Assert.Empty(s.Phone.Activity.PendingDialogs);
            }
        }
    }
}
