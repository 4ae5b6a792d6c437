/*
 * The dialog's outcome goes out through _modalCompletionSource. Cancel sets it to cancelled, and a
 * successful change sets a CloseOk result that carries the new login. A server fault only shows an
 * alert and leaves it unset, so the dialog stays open for another try. A change to either field
 * re-checks ChangePasswordCommand, and a change to the new password also checks the repetition
 * again. Busy state from VmStgBase disables both commands during the server calls.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using PLEE.AppServices;
using PLEE.MVVM;
using PLEE.Platform;
using PLEE.ServiceModel;
using PLEE.ServiceModel.Account;
using PLEE.Services;

namespace PLEE.ViewModels
{
    /// <summary>
    /// The expired-password dialog: a new password and its repetition, checked by the rules the
    /// brand adds; Change Password changes it on the server and logs the player in with it.
    /// </summary>
    public abstract class VmPwdExpired : VmStgBase
    {
        const string BusyText = "Changing password...";

        protected readonly VmMain _main;
        protected readonly ValidatableObject<string> _newPassword = new ValidatableObject<string>();
        protected readonly ValidatableObject<string> _repeatNewPassword = new ValidatableObject<string>();
        /// <summary>
        /// Only the TrySet methods are used, so the first outcome counts and any later cancel or
        /// result is ignored.
        /// </summary>
        protected readonly TaskCompletionSource<LoginDialogResult> _modalCompletionSource = new TaskCompletionSource<LoginDialogResult>();

        /// <summary>
        /// This is the password given at construction, and it is sent as OldPassword.
        /// </summary>
        readonly string _oldPassword;
        readonly SettingsService _settings;
        readonly IApiServiceFactory _svcFactory;
        readonly InteractionService _interact;

        protected VmPwdExpired(string password)
        {
            _oldPassword = password;
            _main = SimpleIoc.Default.GetInstance<VmMain>();
            _settings = SimpleIoc.Default.GetInstance<SettingsService>();
            _svcFactory = SimpleIoc.Default.GetInstance<IApiServiceFactory>();
            _interact = SimpleIoc.Default.GetInstance<InteractionService>();
            // Cancel is disabled while busy, so it cannot end the dialog in the middle of a
            // change.
            CancelCommand = new RelayCommand(() => _modalCompletionSource.TrySetCanceled(), () => !IsBusy);
            ChangePasswordCommand = new RelayCommand(ChangePasswordExecute, ChangePasswordCanExecute);
            _newPassword.PropertyChanged += (s, e) => NewPasswordPropertyChangedMethod(e);
            _repeatNewPassword.PropertyChanged += (s, e) => RepeatNewPasswordPropertyChangedMethod(e);
            // AddingRules is virtual and called from this constructor, so a brand's override runs
            // before the body of the subclass constructor has run.
            AddingRules(1, 0, "Enter a new password.", "Passwords don't match.");
        }

        public ValidatableObject<string> NewPassword => _newPassword;

        public ValidatableObject<string> RepeatNewPassword => _repeatNewPassword;

        public RelayCommand CancelCommand { get; }

        public RelayCommand ChangePasswordCommand { get; }

        /// <summary>
        /// The new password must have the given length; the repetition must match it.
        /// </summary>
        protected virtual void AddingRules(int minLength, int maxLength, string newpasswordValidationMessage, string repeatNewPasswordValidationMessage)
        {
            // Clearing first means a second call replaces the rules instead of stacking them.
            _newPassword.Validations.Clear();
            _repeatNewPassword.Validations.Clear();
            _newPassword.Validations.Add(new LengthRule(minLength, maxLength) { ValidationMessage = newpasswordValidationMessage });
            // The match rule reads _newPassword.Value when it validates, so it always compares
            // against the current new password.
            _repeatNewPassword.Validations.Add(new MatchRule(() => _newPassword.Value) { ValidationMessage = repeatNewPasswordValidationMessage });
        }

        /// <summary>
        /// A new password checks its repetition again.
        /// </summary>
        protected virtual void NewPasswordPropertyChangedMethod(PropertyChangedEventArgs e)
        {
            // The repetition is checked again only once it has a value. For example, a repetition
            // of "abc" becomes invalid when the new password changes from "abc" to "abcd".
            if (e.PropertyName == nameof(ValidatableObject<string>.Value) && _repeatNewPassword.Value != null)
            {
                _repeatNewPassword.Validate();
            }
            ChangePasswordCommand.RaiseCanExecuteChanged();
        }

        protected virtual void RepeatNewPasswordPropertyChangedMethod(PropertyChangedEventArgs e)
        {
            ChangePasswordCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// VmStgBase calls this only when IsBusy turns on or off, and both commands' CanExecute
        /// depend on IsBusy.
        /// </summary>
        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            ChangePasswordCommand.RaiseCanExecuteChanged();
            CancelCommand.RaiseCanExecuteChanged();
        }

        bool ChangePasswordCanExecute()
        {
            return !IsBusy && !string.IsNullOrEmpty(_newPassword.Value) && _newPassword.IsValid
                && !string.IsNullOrEmpty(_repeatNewPassword.Value) && _repeatNewPassword.IsValid;
        }

        async void ChangePasswordExecute()
        {
            AddBusy(BusyText);
            try
            {
                MobilePlayerService svc = _svcFactory.CreateMobilePlayerService();
                // The login that follows uses LastUsedUserName from settings and runs only after
                // the change has succeeded.
                await svc.ChangePassword(new ChangePasswordArgs { OldPassword = _oldPassword, NewPassword = _newPassword.Value });
                LoginResp resp = await svc.Login(new LoginArgs { UserName = _settings.LastUsedUserName, Password = _newPassword.Value, DeviceId = AppEvent.Instance.DeviceId });
                _modalCompletionSource.TrySetResult(new LoginDialogResult { ModalResult = LoginDialogModalResult.CloseOk, LoginResp = resp });
            }
            catch (ApiFaultException2 ex)
            {
                // The completion source stays unset here, so the player can try again or cancel.
                await _interact.DisplayAlert("Password Change Failed", ex.ErrorMessage(), "OK");
            }
            finally
            {
                // Removing the busy message in finally turns both commands back on through
                // OnIsBusyChanged.
                RemoveBusy(BusyText);
            }
        }
    }
}
