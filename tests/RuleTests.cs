/*
 * Builds the brand's view models directly inside a started session and checks the rules they
 * enforce: login fields and keypads per login type, new and legacy password rules, birth date and
 * SSN checks, the multi-factor code and its resend limit, and the wording of the session duration
 * reminder. Most checks read CanExecute on commands or the flags a view model exposes, so no page
 * is tapped. Config changes go through PhoneSession.Config, which fills the store and logs out. A
 * new view model is then built so that it sees the new values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GalaSoft.MvvmLight.Ioc;
using MELTEDOR;
using MELTEDOR.ViewModels;
using PLEE.AppServices;
using PLEE.ServiceModel;
using PLEE.ServiceModel.Account;
using PLEE.Services;
using PLEE.ViewModels;
using Xamarin.Forms;
using Xunit;

namespace CalvaVio.Tests
{
    /// <summary>The rules the login and dialog jobs rest on, through the brand's view models.</summary>
    public class RuleTests
    {
        static PhoneSession Start() => PhoneSession.Started();

        /// <summary>
        /// Sets both fields and asks the login command whether it may run, which is how the login
        /// rules are checked without a tap.
        /// </summary>
        static bool CanLogin(VmMeltedorLogin vm, string user, string password)
        {
            vm.UserName = user;
            vm.Password = password;
            return vm.LoginCommand.CanExecute(null);
        }

        static void Config(PhoneSession s, Dictionary<string, object> values) => s.Config(values);

        [Fact]
        public void LoginFieldsFollowTheLoginType()
        {
            using var s = Start();
            // By default the login type is account number with a numeric keypad. "12345" is
            // refused, and so is "Bet" as a password, while "100001" with "Bet2024" is allowed.
            var account = new VmMeltedorLogin(null);
            Assert.True(account.IsAccountNumber);
            Assert.True(account.IsUserKeyPadNumeric);
            Assert.False(CanLogin(account, "12345", "Bet2024"));
            Assert.False(CanLogin(account, "100001", "Bet"));
            Assert.True(CanLogin(account, "100001", "Bet2024"));

            // DynamicOption set to "Email" gives the next login view model the email type, so a
            // new instance is built.
            Application.Current.Properties["DynamicOption"] = "Email";
            var email = new VmMeltedorLogin(null);
            Assert.True(email.IsEmail);
            Assert.False(email.IsUserKeyPadNumeric);
            // An incomplete address blocks login and also sets the error text and the error flag;
            // a valid address then resets the text to empty.
            Assert.False(CanLogin(email, "ann.lee@", "Bet2024"));
            Assert.Equal("Please enter a valid email address", email.ErrorText);
            Assert.True(email.ShowHideUserError);
            Assert.True(CanLogin(email, "ann.lee@example.com", "Bet2024"));
            Assert.Equal(string.Empty, email.ErrorText);

            // With the keypad config set to "alphanumeric", a user name that mixes letters and
            // digits is accepted.
            Config(s, new Dictionary<string, object> { ["MobileService.App.Login.KeyPad"] = "alphanumeric" });
            var alpha = new VmMeltedorLogin(null);
            Assert.True(alpha.IsAlphaNumeric);
            Assert.True(CanLogin(alpha, "AB1234", "Bet2024"));

            // With "both", an account number or an email address is accepted, but a mixed value
            // such as "AB1234" is refused.
            Config(s, new Dictionary<string, object> { ["MobileService.App.Login.KeyPad"] = "both" });
            var both = new VmMeltedorLogin(null);
            Assert.False(both.IsUserKeyPadNumeric);
            Assert.False(CanLogin(both, "AB1234", "Bet2024"));
            Assert.True(CanLogin(both, "100001", "Bet2024"));
            Assert.True(CanLogin(both, "ann.lee@example.com", "Bet2024"));
        }

        [Fact]
        public void NewPasswordRulesLightUpAsThePlayerTypes()
        {
            using var s = Start();
            // Email and names are known, so the upper/lower and email-name rules are shown and the
            // alphabet rule is hidden.
            var vm = new VmMELTEDORNewPwdExpired(false, new NewPwdExpiredEventArgs { Password = "Old2020", AccountNumber = "100004", Email = "di.evans@example.com", FirstName = "Di", LastName = "Evans" });
            Assert.True(vm.IsUpperLowerVisable && vm.IsEmailNameVisable && !vm.IsAlphabetVisable);
            var save = new Button { Command = vm.SavePasswordCommand };

            // Each assignment re-evaluates the rules. "abcdefg" fails the number and upper/lower
            // checks, "Ab1" fails the length check, and "Evans2024x" fails the email-name check.
            // "Wager<2024" still cannot be saved, and only "Wager2024" passes everything.
            vm.Password = "abcdefg";
            Assert.False(vm.IsValidNumber);
            Assert.False(vm.IsValidUpperLower);
            Assert.False(vm.SavePasswordCommand.CanExecute(null));
            vm.Password = "Ab1";
            Assert.False(vm.IsValidMinMaxlength);
            vm.Password = "Evans2024x";
            Assert.False(vm.IsValidEmailName);
            Assert.False(vm.SavePasswordCommand.CanExecute(null));
            vm.Password = "Wager<2024";
            Assert.False(vm.SavePasswordCommand.CanExecute(null));
            vm.Password = "Wager2024";
            Assert.True(vm.IsValidNumber && vm.IsValidUpperLower && vm.IsValidMinMaxlength && vm.IsValidEmailName);
            Assert.True(vm.SavePasswordCommand.CanExecute(null));

            // Built with true, the page has an editable email entry, and saving needs a complete
            // email address as well as a valid password.
            var emailPage = new VmMELTEDORNewPwdExpired(true, new NewPwdExpiredEventArgs { Password = "Old2020", AccountNumber = "100005" });
            Assert.True(emailPage.EmailEntryIsEnable);
            emailPage.Password = "Wager2024";
            emailPage.Email = "ed.fox@";
            Assert.False(emailPage.SavePasswordCommand.CanExecute(null));
            emailPage.Email = "ed.fox@example.com";
            Assert.True(emailPage.SavePasswordCommand.CanExecute(null));
        }

        [Fact]
        public void LegacyExpiredPasswordNeedsLengthAndAMatchingRepeat()
        {
            using var s = Start();
            var vm = new VmMELTEDORPwdExpired("Old2020");
            s.Phone.Settle();
            // NewPassword and RepeatNewPassword hold a value, a validity flag and an error list.
            // "abc" fails the 6-to-20 length rule, and the repeat must match exactly before the
            // change command may run.
            vm.NewPassword.Value = "abc";
            Assert.False(vm.NewPassword.IsValid);
            Assert.Contains("Password must be 6 to 20 characters.", vm.NewPassword.Errors);
            vm.NewPassword.Value = "Wager2024";
            vm.RepeatNewPassword.Value = "Wager2025";
            Assert.False(vm.RepeatNewPassword.IsValid);
            Assert.False(vm.ChangePasswordCommand.CanExecute(null));
            vm.RepeatNewPassword.Value = "Wager2024";
            Assert.True(vm.ChangePasswordCommand.CanExecute(null));
        }

        [Fact]
        public void TwoFactorChecksTheBirthDateAndTheSsnDigits()
        {
            using var s = Start();
            var vm = new VmTwoFactorAuth();
            Assert.False(vm.SubmitCommand.CanExecute(null));

            // Birth date errors are set when the unfocus command runs with "UnFocus". Tomorrow
            // gives the future-date error, and twenty years ago gives the under-21 error. 17 May
            // 1980 clears the error and is shown as "05/17/1980".
            vm.DateOfBirth = DateTime.Today.AddDays(1);
            vm.DateOfBirthUnfocusedCommand.Execute("UnFocus");
            Assert.Equal("The date of birth can't be in the future", vm.DateOfBirthErrorText);
            vm.DateOfBirth = DateTime.Today.AddYears(-20);
            vm.DateOfBirthUnfocusedCommand.Execute("UnFocus");
            Assert.Equal("You must be 21 or older", vm.DateOfBirthErrorText);
            vm.DateOfBirth = new DateTime(1980, 5, 17);
            vm.DateOfBirthUnfocusedCommand.Execute("UnFocus");
            Assert.False(vm.ShowHideDOBError);
            Assert.Equal("05/17/1980", vm.DateOfBirthText);

            // The SSN field needs four digits: "432" shows the error and keeps submit disabled,
            // and "4321" enables it.
            vm.Last4DigitsOfSSN = "432";
            vm.SSNFocusedUnfocusedCommand.Execute("UnFocus");
            Assert.True(vm.ShowHideSSNError);
            Assert.False(vm.SubmitCommand.CanExecute(null));
            vm.Last4DigitsOfSSN = "4321";
            vm.SSNFocusedUnfocusedCommand.Execute("UnFocus");
            Assert.True(vm.SubmitCommand.CanExecute(null));
        }

        [Fact]
        public void MultiFactorNeedsSixDigitsAndLimitsResends()
        {
            using var s = Start();
            var factory = SimpleIoc.Default.GetInstance<IApiServiceFactory>();
            // Calls the player service directly. User 100007 fails with MultiFactorAuthRequired,
            // which arrives as the inner exception of the task's exception.
            var login = factory.CreateMobilePlayerService().Login(new LoginArgs { UserName = "100007", Password = "Bet2024" });
            s.WaitFor(() => login.IsCompleted);
            Assert.Equal(PLEE.Model.ApiFaultReason.MultiFactorAuthRequired, Assert.IsType<ApiFaultException2>(login.Exception.InnerException).Reason);

            // Counts the mail already sent to this address. Building the view model sends one
            // code, and its message masks the address so that only the first and last characters
            // of the name before @ remain.
            int sent = PhoneSession.ServerState.Mail("gus.hale@example.com").Count;
            var vm = new VmMultiFactorAuth("gus.hale@example.com");
            s.WaitFor(() => vm.Message?.StartsWith("We don't recognise") == true);
            Assert.Equal("We don't recognise this device. We sent a code to g******e@example.com", vm.Message);
            Assert.False(vm.SubmitCommand.CanExecute(null));
            // Submit is enabled only once all six single-digit fields are filled; five are not
            // enough.
            vm.Value1 = "1"; vm.Value2 = "2"; vm.Value3 = "3"; vm.Value4 = "4"; vm.Value5 = "5";
            Assert.False(vm.SubmitCommand.CanExecute(null));
            vm.Value6 = "6";
            Assert.True(vm.SubmitCommand.CanExecute(null));

            // Three resends each show a new message, so the mail count ends at sent + 4: the first
            // code plus three resends.
            for (int i = 0; i < 3; i++)
            {
                vm.RequestOTPCommand.Execute(null);
                s.WaitFor(() => vm.Message.StartsWith("We sent a new code"));
            }
            Assert.Equal(sent + 4, PhoneSession.ServerState.Mail("gus.hale@example.com").Count);
            // The fourth resend is refused at once with no mail sent, and the submit and cancel
            // buttons are hidden.
            vm.RequestOTPCommand.Execute(null);
            Assert.Equal("Too many attempts. Please contact us.", vm.Message);
            Assert.False(vm.IsVisisbleSubmitCancelButtons);
            Assert.Equal(sent + 4, PhoneSession.ServerState.Mail("gus.hale@example.com").Count);
        }

        [Fact]
        public void SessionReminderSaysHowLongThePlayerIsLoggedIn()
        {
            using var s = Start();
            var notifier = DependencyService.Get<MELTEDOR.Services.SessionDurationNotifier>();
            // Reflection moves the private session start time back and calls the private
            // SendNotification, so the reminder text can be checked without waiting; the newest
            // toast holds it.
            FieldInfo started = notifier.GetType().GetField("_currentSessionStarted", BindingFlags.NonPublic | BindingFlags.Instance);
            MethodInfo send = notifier.GetType().GetMethod("SendNotification", BindingFlags.NonPublic | BindingFlags.Instance);
            string Remind(TimeSpan loggedIn)
            {
                started.SetValue(notifier, DateTime.Now - loggedIn);
                send.Invoke(notifier, null);
                return s.Phone.Toasts.Last();
            }
            // Minutes are whole and the fraction is dropped: 30.2 gives "30 minutes", 60.1 gives
            // "1 hour" with no minutes part, 150.2 gives "2 hours, 30 minutes" and 1.5 gives the
            // singular "1 minute".
            Assert.Equal("Session Duration: You have been logged in for 30 minutes.", Remind(TimeSpan.FromMinutes(30.2)));
            Assert.Equal("Session Duration: You have been logged in for 1 hour.", Remind(TimeSpan.FromMinutes(60.1)));
            Assert.Equal("Session Duration: You have been logged in for 2 hours, 30 minutes.", Remind(TimeSpan.FromMinutes(150.2)));
            Assert.Equal("Session Duration: You have been logged in for 1 minute.", Remind(TimeSpan.FromMinutes(1.5)));
        }
    }
}
