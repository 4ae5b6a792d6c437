using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using PLEE.AppServices;
using PLEE.Model.Account;
using PLEE.MVVM;
using PLEE.Platform;
using PLEE.ServiceModel;
using PLEE.ServiceModel.Account;
using PLEE.Services;

namespace PLEE.ViewModels
{
    /// <summary>
    /// The app's main view model: it connects to the services, runs the login dialog and the
    /// dialogs a login can lead to, holds the logged-in player, and logs out. The brand supplies
    /// the dialogs and what the landing page does after each step.
    /// </summary>
    public abstract class VmMain : VmStgBase
    {
        const string Tag = "VmMain";

        /// <summary>
        /// The values of the player's sign-on (the SSO token among them); null when logged out.
        /// </summary>
        public static Dictionary<string, string> AuthDelegateData { get; private set; }

        protected readonly NavigationService2 Nav;
        protected readonly StringService Strings;
        protected readonly SettingsService Settings;
        protected readonly ILogger Logger;
        protected readonly InteractionService Interact;
        protected readonly IApiServiceFactory SvcFactory;
        protected readonly IPlatform Platform;
        protected readonly VmNotification _notify;

        VmMainMenu _mainMenu;
        LoginResp _loginResp;
        bool _isMenuVisible;
        bool _isRateMyAppVisable;
        bool _isInitialized;
        RelayCommand _loginCommand;
        RelayCommand _logoutCommand;
        RelayCommand _registerCommand;

        protected VmMain()
        {
            Nav = SimpleIoc.Default.GetInstance<NavigationService2>();
            Strings = SimpleIoc.Default.GetInstance<StringService>();
            Settings = SimpleIoc.Default.GetInstance<SettingsService>();
            Logger = SimpleIoc.Default.GetInstance<ILogger>();
            Interact = SimpleIoc.Default.GetInstance<InteractionService>();
            SvcFactory = SimpleIoc.Default.GetInstance<IApiServiceFactory>();
            Platform = SimpleIoc.Default.GetInstance<IPlatform>();
            _notify = SimpleIoc.Default.GetInstance<VmNotification>();
            AuthDelegateData = null;
            Messaging.Subscribe(this, MessageType.SendRateMyAppOpen, sender => IsRateMyAppVisable = true);
        }

        public VmMainMenu MainMenu => _mainMenu ?? (_mainMenu = ViewModelFactory.MainMenuViewModelFactory(this));

        public bool IsLoggedIn => _loginResp != null;

        public LoginResp LoginResp => _loginResp;

        public string AcctNum => _loginResp?.Player?.AcctNum;
        public string PlayerFName => _loginResp?.Player?.FirstName;
        public string PlayeLName => _loginResp?.Player?.LastName;
        public bool IsEmailVerfied => _loginResp?.Player?.IsEmailVerified ?? false;
        public bool PlayerKycWelcomeViewed => _loginResp?.Player?.KycWelcomeViewed ?? false;
        public bool KYCVerified => _loginResp?.KycStatus == KycStatus.Sucessful;
        public bool ConsentUpgradeRequred => _loginResp?.Player?.ConsentUpgradeRequired ?? false;
        public bool IsPlayerRegisterdFromCRM => _loginResp?.Player?.RegisteredFromCrm ?? false;

        /// <summary>
        /// The keypad the login type uses: "numeric", "alphanumeric" or "both".
        /// </summary>
        public string DynamicLoginKeypadvalue { get; protected set; } = "numeric";

        public bool IsMenuVisible
        {
            get => _isMenuVisible;
            set => Set(nameof(IsMenuVisible), ref _isMenuVisible, value);
        }

        public bool IsRateMyAppVisable
        {
            get => _isRateMyAppVisable;
            set => Set(nameof(IsRateMyAppVisable), ref _isRateMyAppVisable, value);
        }

        bool _isCardMenuPageActive;
        public bool IsCardMenuPageActive
        {
            get => _isCardMenuPageActive;
            set => Set(nameof(IsCardMenuPageActive), ref _isCardMenuPageActive, value);
        }

        bool _isWithdrawMenuPageActive;
        public bool IsWithdrawMenuPageActive
        {
            get => _isWithdrawMenuPageActive;
            set => Set(nameof(IsWithdrawMenuPageActive), ref _isWithdrawMenuPageActive, value);
        }

        bool _isDefaultBetEnabled;
        public bool IsDefaultBetEnabled
        {
            get => _isDefaultBetEnabled;
            set => Set(nameof(IsDefaultBetEnabled), ref _isDefaultBetEnabled, value);
        }

        /// <summary>
        /// A deposit or withdrawal page came on top: the landing web view is told.
        /// </summary>
        public void OnAppearing()
        {
            Messaging.Send(this, MessageType.PayPlusScreenAppeared);
        }

        public RelayCommand LoginCommand => _loginCommand ?? (_loginCommand = new RelayCommand(LoginExecute, () => _isInitialized && !IsLoggedIn));

        public RelayCommand LogoutCommand => _logoutCommand ?? (_logoutCommand = new RelayCommand(async () => await OnLogOutExecute(true, "logout"), () => IsLoggedIn));

        public RelayCommand RegisterCommand => _registerCommand ?? (_registerCommand = new RelayCommand(RegisterExecute, () => !IsLoggedIn));

        /// <summary>
        /// Connects to the services, then lets the brand show its landing page; closes the app
        /// when the player gives up on reaching the services.
        /// </summary>
        public async void Start()
        {
            if (await new VmInitializing(_notify).Execute(null))
            {
                _isInitialized = true;
                MainMenu.UpdateMenuItemVisibility();
                AfterInit();
            }
            else
            {
                Platform.CloseApp();
            }
        }

        public void RemoveResetPin()
        {
            Settings.ResetPinSuccess = null;
        }

        /// <summary>
        /// Keeps the account number the web page sent for the next login.
        /// </summary>
        public async Task SaveMLifeAccountnumber(string acctNumber, string url)
        {
            if (!string.IsNullOrEmpty(acctNumber))
            {
                Settings.LastUsedAccountNumber = acctNumber;
                Settings.LastUsedUserName = acctNumber;
                await Settings.Persist();
            }
        }

        async void LoginExecute()
        {
            VmLogin vmLogin = ViewModelFactory.LoginViewModelFactory(Settings.LastUsedUserName);
            await Nav.PushModal(ViewKey.Login, vmLogin);
            LoginDialogResult result;
            try
            {
                result = await vmLogin.Execute();
            }
            catch (OperationCanceledException)
            {
                return;
            }
            finally
            {
                await Nav.PopModal();
            }
            AfterLoginResult(result);
        }

        async void RegisterExecute()
        {
            try
            {
                LoginTokenData tokenData = await DoRegister();
                if (tokenData != null)
                {
                    OnLoggedIn(await SvcFactory.CreateMobilePlayerService().AutoLogin(tokenData));
                }
            }
            catch (OperationCanceledException)
            {
                // The player closed the registration.
            }
            catch (Exception ex)
            {
                await _notify.HandleException(ex);
            }
        }

        /// <summary>
        /// Goes on from a login dialog: logs the player in, or opens the dialog the server asked for.
        /// </summary>
        protected void AfterLoginResult(LoginDialogResult result)
        {
            switch (result?.ModalResult)
            {
                case LoginDialogModalResult.CloseOk:
                    OnLoggedIn(result.LoginResp);
                    break;
                case LoginDialogModalResult.PwdExpired when result.NewPwdExpiredArgs != null:
                    DoNewPwdExpired(result.NewPwdExpiredArgs, result.NewPwdExpiredArgs.IsEmailRequired);
                    break;
                case LoginDialogModalResult.PwdExpired:
                    DoPwdExpired(result.PwdExpiredArgs);
                    break;
                case LoginDialogModalResult.TwoFactorAuth:
                    DoTwoFactorAuthentication();
                    break;
                case LoginDialogModalResult.MultiFactorAuth:
                    DoMultiFactorAuthentication(result.UserName);
                    break;
                case LoginDialogModalResult.Register:
                    RegisterWithOutJalteRia();
                    break;
            }
        }

        protected void PostAutoLogin(LoginDialogResult result)
        {
            AfterLoginResult(result);
        }

        protected void OnLoggedIn(LoginResp resp)
        {
            _loginResp = resp;
            AuthDelegateData = resp.AuthDelegateData ?? new Dictionary<string, string>();
            Settings.LastUsedAccountNumber = resp.Player?.AcctNum;
            _ = Settings.Persist();
            PlayerChanged();
            Messaging.Send(this, MessageType.LoggedIn, resp);
            AfterLogin();
        }

        /// <summary>
        /// Logs out: the server is told when callServer is set (the web page's own logouts have
        /// already told it), the player's data is dropped, and the brand goes on by eventName.
        /// </summary>
        public async Task OnLogOutExecute(bool callServer, string eventName)
        {
            if (callServer && IsLoggedIn)
            {
                try
                {
                    await SvcFactory.CreateMobilePlayerService().Logout();
                }
                catch (ApiFaultException2 ex)
                {
                    Logger.Error(Tag, ex);
                }
            }
            _loginResp = null;
            AuthDelegateData = null;
            PlayerChanged();
            Messaging.Send(this, MessageType.LoggedOut);
            AfterLogout(eventName);
        }

        /// <summary>
        /// Tells the bindings, the commands and the menu that the player logged in or out.
        /// </summary>
        void PlayerChanged()
        {
            RaisePropertyChanged(string.Empty);
            LoginCommand.RaiseCanExecuteChanged();
            LogoutCommand.RaiseCanExecuteChanged();
            RegisterCommand.RaiseCanExecuteChanged();
            MainMenu.UpdateMenuItemVisibility();
        }

        protected async Task StoreSettings(PwdExpiredEventArgs args)
        {
            Settings.LastUsedUserName = args.UserName;
            await Settings.Persist();
        }

        protected void SaveUserName(string name)
        {
            Settings.LastUsedUserName = name;
            _ = Settings.Persist();
        }

        protected async Task StoreEnvironmentSettings(Environment env)
        {
            ApiServiceFactory.ServiceBaseAddress = env.ServiceBaseAddress;
            SvcFactory.ClearCookies();
            Settings.Environment = env.Name;
            await Settings.Persist();
        }

        /// <summary>
        /// After a login: the menu shows the logged-in items.
        /// </summary>
        protected virtual void AfterLogin()
        {
            Logger.Debug(Tag, "Logged in as " + AcctNum);
        }

        protected abstract void AfterInit();
        protected abstract void AfterLogout(string eventName);
        protected abstract Task<LoginTokenData> DoRegister();
        protected abstract void FindJalteRia();
        protected abstract void RegisterWithOutJalteRia();
        protected abstract void DoPwdExpired(PwdExpiredEventArgs args);
        protected abstract void DoNewPwdExpired(NewPwdExpiredEventArgs args, bool isEmailReq);
        protected abstract void DoTwoFactorAuthentication();
        protected abstract void DoMultiFactorAuthentication(string userName);
    }
}
