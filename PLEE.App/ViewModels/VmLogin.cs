/*
 * An abstract login dialog view model: subclasses supply the field rules through SettingValidation
 * and LoginCanExecute and may replace DoLogin. LoginExecute sends the fields to the server, and
 * the outcome completes one TaskCompletionSource that the caller awaits through Execute. The
 * result can be CloseOk with the login reply, PwdExpired, TwoFactorAuth or MultiFactorAuth, while
 * Register and Cancel end the dialog without a login. Other failures show an alert or go to the
 * notification view model and leave the dialog open for another try. The busy state gates all
 * three commands, so none can run while a login is in flight.
 */
using System;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using PLEE.AppServices;
using PLEE.Model;
using PLEE.Platform;
using PLEE.ServiceModel;
using PLEE.ServiceModel.Account;
using PLEE.Services;

namespace PLEE.ViewModels
{
    /// <summary>
    /// The login dialog: user name and password, checked by the brand's rules, sent to the
    /// server. The dialog ends with the login, or with what the server asks for next (a new
    /// password, an identity check or a one-time code).
    /// </summary>
    public abstract class VmLogin : VmStgBase
    {
        const string BusyText = "Logging in...";

        protected readonly StringService _strings;
        protected readonly SettingsService _settings;
        protected readonly VmMain _main;
        protected readonly IApiServiceFactory SvcFactory;
        protected readonly InteractionService _interact;
        protected readonly VmNotification _notify;

        readonly TaskCompletionSource<LoginDialogResult> _modalCompletionSource = new TaskCompletionSource<LoginDialogResult>();
        LoginDialogResult _loggedIn;
        string _userName;
        string _password;
        bool _showVerifyAccountPage;
        RelayCommand _loginCommand;

        protected VmLogin(string defaultUserName)
        {
            _strings = SimpleIoc.Default.GetInstance<StringService>();
            _settings = SimpleIoc.Default.GetInstance<SettingsService>();
            _main = SimpleIoc.Default.GetInstance<VmMain>();
            SvcFactory = SimpleIoc.Default.GetInstance<IApiServiceFactory>();
            _interact = SimpleIoc.Default.GetInstance<InteractionService>();
            _notify = SimpleIoc.Default.GetInstance<VmNotification>();
            // This runs from the base constructor before a subclass constructor body, so an
            // override can't rely on fields that the subclass constructor sets, and _userName is
            // still unset here.
            SettingValidation();
            // The field is set directly, so no property change is raised and LoginCommand is not
            // touched.
            _userName = defaultUserName;
            // Cancelling makes an await of Execute throw a TaskCanceledException.
            CancelCommand = new RelayCommand(() => _modalCompletionSource.TrySetCanceled(), () => !IsBusy);
            RegisterCommand = new RelayCommand(() => _modalCompletionSource.TrySetResult(new LoginDialogResult { ModalResult = LoginDialogModalResult.Register }), () => !IsBusy);
        }

        public string UserName
        {
            get => _userName;
            set
            {
                _userName = value;
                RaisePropertyChanged(nameof(UserName));
                LoginCommand.RaiseCanExecuteChanged();
            }
        }

        public string Password
        {
            get => _password;
            set
            {
                _password = value;
                RaisePropertyChanged(nameof(Password));
                LoginCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// The verify-account notice after a login. While it shows, the dialog stays open; when
        /// the player dismisses it, the dialog ends with the login.
        /// </summary>
        public bool ShowVerifyAccountPage
        {
            get => _showVerifyAccountPage;
            set
            {
                _showVerifyAccountPage = value;
                RaisePropertyChanged(nameof(ShowVerifyAccountPage));
                // Dismissing the notice ends the dialog only after a successful login. If the task
                // has already completed, TrySetResult does nothing.
                if (!value && _loggedIn != null)
                {
                    _modalCompletionSource.TrySetResult(_loggedIn);
                }
            }
        }

        /// <summary>
        /// It can run only when not busy and the subclass rules accept the fields, and it is
        /// created on first read.
        /// </summary>
        public RelayCommand LoginCommand => _loginCommand ?? (_loginCommand = new RelayCommand(LoginExecute, () => !IsBusy && LoginCanExecute()));

        public RelayCommand CancelCommand { get; }

        public RelayCommand RegisterCommand { get; }

        public Task<LoginDialogResult> Execute() => _modalCompletionSource.Task;

        /// <summary>
        /// Reads the field rules (login type, keypads, lengths).
        /// </summary>
        protected abstract void SettingValidation();

        /// <summary>
        /// Whether the fields hold a user name and password the rules accept.
        /// </summary>
        protected abstract bool LoginCanExecute();

        protected virtual Task<LoginResp> DoLogin(LoginArgs args)
        {
            return SvcFactory.CreateMobilePlayerService().Login(args);
        }

        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            LoginCommand.RaiseCanExecuteChanged();
            // The null checks matter only if the busy state changes before the constructor has
            // assigned these commands.
            CancelCommand?.RaiseCanExecuteChanged();
            RegisterCommand?.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// This is async void, so every exception is caught below and none escapes to the caller.
        /// </summary>
        async void LoginExecute()
        {
            AddBusy(BusyText);
            try
            {
                LoginResp resp = await DoLogin(new LoginArgs { UserName = UserName, Password = Password, DeviceId = AppEvent.Instance.DeviceId });
                // The user name is persisted only on a successful login. The two-factor paths set
                // it but don't save properties here.
                _settings.LastUsedUserName = UserName;
                await _settings.Persist();
                _loggedIn = new LoginDialogResult { ModalResult = LoginDialogModalResult.CloseOk, LoginResp = resp };
                // While the verify notice shows, the result waits in _loggedIn until the
                // ShowVerifyAccountPage setter ends the dialog.
                if (!ShowVerifyAccountPage)
                {
                    _modalCompletionSource.TrySetResult(_loggedIn);
                }
            }
            catch (ApiFaultException2 ex) when (ex.Reason == ApiFaultReason.PwdExpired)
            {
                // The entry is used only if it is a NewPwdExpiredEventArgs, and any other value
                // gives null.
                var newPwdExpired = ex.Properties.TryGetValue("NewPwdExpired", out object data) ? data as NewPwdExpiredEventArgs : null;
                if (newPwdExpired != null)
                {
                    // The typed password is written in, so the next dialog has it.
                    newPwdExpired.Password = Password;
                }
                _modalCompletionSource.TrySetResult(new LoginDialogResult
                {
                    ModalResult = LoginDialogModalResult.PwdExpired,
                    PwdExpiredArgs = new PwdExpiredEventArgs(UserName, Password, ex.Properties.TryGetValue("Rule", out object rule) ? rule as PlayerPasswordRule : null),
                    NewPwdExpiredArgs = newPwdExpired,
                });
            }
            catch (ApiFaultException2 ex) when (ex.Reason == ApiFaultReason.TwoFactorAuthRequired)
            {
                _settings.LastUsedUserName = UserName;
                _modalCompletionSource.TrySetResult(new LoginDialogResult { ModalResult = LoginDialogModalResult.TwoFactorAuth, UserName = UserName });
            }
            catch (ApiFaultException2 ex) when (ex.Reason == ApiFaultReason.MultiFactorAuthRequired)
            {
                _settings.LastUsedUserName = UserName;
                _modalCompletionSource.TrySetResult(new LoginDialogResult
                {
                    ModalResult = LoginDialogModalResult.MultiFactorAuth,
                    UserName = ex.Properties.TryGetValue("Email", out object email) ? email as string : UserName,
                });
            }
            catch (ApiFaultException2 ex)
            {
                // Any other fault shows its text, and the dialog stays open for another attempt.
                await _interact.DisplayAlert("Login Failed", ex.ErrorMessage(), "OK");
            }
            catch (OperationCanceledException)
            {
                // The player closed the sign-on page; the dialog stays open.
            }
            catch (Exception ex)
            {
                await _notify.HandleException(ex);
            }
            finally
            {
                // The busy text is removed on every path, which re-enables the three commands
                // through OnIsBusyChanged.
                RemoveBusy(BusyText);
            }
        }
    }
}
