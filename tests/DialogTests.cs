using System.Linq;
using GalaSoft.MvvmLight.Ioc;
using PLEE.Services;
using Xunit;

namespace CalvaVio.Tests
{
    public class DialogTests
    {
        static string Landing(PhoneSession s) => s.Phone.WebViewShown?.Control.Text;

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
            string typed = s.Do("type EmailEntry ed.fox@example", "type PasswordEntry wager");
            Assert.Contains("[Save] (disabled)", typed);
            s.Do("type EmailEntry ed.fox@example.com", "type PasswordEntry Wager2024", "tap Save");
            s.WaitFor(() => s.Phone.CurrentPage is not MELTEDOR.Views.NewPwdExpiredPage);
            Assert.Equal("ed.fox@example.com", SimpleIoc.Default.GetInstance<SettingsService>().LastUsedUserName);
            Assert.False(s.Main.IsLoggedIn);

            Assert.Contains("<UserNameEntry: ed.fox@example.com>", s.Do("js navigate Login"));
            s.Do("type PasswordEntry Wager2024", "tap Login");
            s.WaitFor(() => Landing(s)?.Contains("Logged in as 100005") == true);
        }

        [Fact]
        public void LegacyExpiredPasswordChangesItAndLogsIn()
        {
            using var s = PhoneSession.Started();
            StartLogin(s, "100004", "Old2020");
            s.WaitFor(() => s.Phone.CurrentPage is MELTEDOR.Views.PwdExpiredPage);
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
            s.Do("type datePicker 05/17/1980", "type SSNEntry 1111", "tap Submit");
            s.WaitFor(() => s.Phone.Activity.PendingDialogs.Any());
            Assert.Contains("do not match our records", s.Screen);
            s.Do("tap OK", "type SSNEntry 4321", "tap Submit");
            s.WaitFor(() => Landing(s)?.Contains("Logged in as 100006") == true);

            s.Do("js navigate Logout");
            StartLogin(s, "100006", "Bet2024");
            s.WaitFor(() => s.Phone.CurrentPage is MELTEDOR.Views.TwoFactorAuthPage);
            s.Do("type datePicker 05/17/1980", "type SSNEntry 1111");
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
            int sent = PhoneSession.ServerState.Mail("gus.hale@example.com").Count;
            StartLogin(s, "100007", "Bet2024");
            s.WaitFor(() => PhoneSession.ServerState.Mail("gus.hale@example.com").Count > sent && s.Screen.Contains("g******e@example.com"));
            string code = PhoneSession.ServerState.Mail("gus.hale@example.com").Last().Substring("Your CalvaVio login code is ".Length, 6);
            string wrong = code == "000000" ? "111111" : "000000";
            s.Do(Enumerable.Range(1, 6).Select(i => $"type step{i} {wrong[i - 1]}").Append("tap Submit").ToArray());
            s.WaitFor(() => s.Phone.Activity.PendingDialogs.Any());
            Assert.Contains("The code is not right", s.Screen);
            s.Do("tap OK");
            s.Do("tap I no longer have this e-mail");
            Assert.Contains("If you no longer have this e-mail address, please contact us.", s.Screen);
            s.Do("tap Contact us");
            s.WaitFor(() => s.Phone.CurrentPage is MELTEDOR.Views.MainWebviewDetail);
            s.Do("back");
            s.WaitFor(() => s.Phone.CurrentPage is MELTEDOR.Views.MultiFactorAuthPage);

            s.Do(Enumerable.Range(1, 6).Select(i => $"type step{i} {code[i - 1]}").ToArray());
            var vm = (MELTEDOR.ViewModels.VmMultiFactorAuth)s.Phone.CurrentPage.BindingContext;
            vm.SubmitCommand.Execute(null);
            s.WaitFor(() => Landing(s)?.Contains("Logged in as 100007") == true);
        }

        [Fact]
        public void CancelLeavesThePlayerLoggedOut()
        {
            using var s = PhoneSession.Started();
            foreach (var (user, password, page) in new[] { ("100008", "Old2020", typeof(MELTEDOR.Views.PwdExpiredPage)), ("100009", "Old2020", typeof(MELTEDOR.Views.NewPwdExpiredPage)), ("100006", "Bet2024", typeof(MELTEDOR.Views.TwoFactorAuthPage)), ("100007", "Bet2024", typeof(MELTEDOR.Views.MultiFactorAuthPage)) })
            {
                StartLogin(s, user, password);
                s.WaitFor(() => s.Phone.CurrentPage?.GetType() == page);
                s.Do("tap Cancel");
                s.WaitFor(() => s.Phone.CurrentPage is MELTEDOR.Views.LandingPage);
                Assert.False(s.Main.IsLoggedIn);
                Assert.Empty(s.Phone.Activity.PendingDialogs);
            }
        }
    }
}
