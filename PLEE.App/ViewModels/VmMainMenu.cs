/*
 * Each menu command is built once in the constructor and closes the menu through
 * Main.IsMenuVisible before it acts, so the menu never covers the page it opens. Item visibility
 * is worked out again on every read from Main's login state and the config store, and nothing is
 * cached. VmMain calls UpdateMenuItemVisibility after start-up and after each login or logout so
 * that the bindings read the items again. The brand supplies the responsible-gaming, terms and
 * contact actions.
 */
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using PLEE.MVVM;
using PLEE.Services;

namespace PLEE.ViewModels
{
    /// <summary>
    /// The side menu. Items that need a login show only when logged in; the framework's own
    /// pages that a brand may not have (pending bets, sports, live) show only when the config
    /// store turns them on.
    /// </summary>
    public abstract class VmMainMenu : VmStgBase
    {
        readonly SettingsService _settings;

        protected VmMainMenu(VmMain main)
        {
            Main = main;
            Nav = SimpleIoc.Default.GetInstance<NavigationService2>();
            _settings = SimpleIoc.Default.GetInstance<SettingsService>();
            // Pending bets, sports and live get Main itself as their view model, while My Account
            // and Settings get a new view model from the factory each time the command runs.
            PendingBetsCommand = new RelayCommand(() => Open(ViewKey.PendingBets, Main));
            MyAccountCommand = new RelayCommand(() => Open(ViewKey.MyAccount, ViewModelFactory.MyAccountViewModelFactory()));
            SettingsCommand = new RelayCommand(() => Open(ViewKey.SettingsMenu, ViewModelFactory.SettingsMenuViewModelFactory()));
            SportsCommand = new RelayCommand(() => Open(ViewKey.Sports, Main));
            LiveCommand = new RelayCommand(() => Open(ViewKey.Live, Main));
            RgCommand = new RelayCommand(RgCommandExecute);
            TermsCommand = new RelayCommand(TermsCommandExecute);
            ContactCommand = new RelayCommand(ContactCommandExecute);
            // Home and Logout push no page, so they close the menu themselves instead of going
            // through Open.
            HomeCommand = new RelayCommand(() =>
            {
                Main.IsMenuVisible = false;
                Nav.NavigateHome();
            });
            LogoutCommand = new RelayCommand(() =>
            {
                Main.IsMenuVisible = false;
                // Going through Main's command keeps one logout path, so the server call and
                // AfterLogout with "logout" happen just as they do from the main page.
                Main.LogoutCommand.Execute(null);
            });
        }

        public VmMain Main { get; }

        protected NavigationService2 Nav { get; }

        public bool IsLoggedIn => Main.IsLoggedIn;

        /// <summary>
        /// The key is the prefix plus the item, e.g. "MobileService.App.Menu.Sports", with false
        /// passed as the default.
        /// </summary>
        bool Enabled(string item) => _settings.ConfigStore.GetValue("MobileService.App.Menu." + item, false);

        /// <summary>
        /// Pending bets need both a login and the config flag.
        /// </summary>
        public bool IsPendingBetsVisible => IsLoggedIn && Enabled("PendingBets");
        public bool IsMyAccountVisible => IsLoggedIn;
        public bool IsSettingsVisible => true;
        public bool IsSportsVisible => Enabled("Sports");
        public bool IsStadiumLiveVisible => Enabled("Live");
        public bool IsHomeVisible => true;

        public RelayCommand PendingBetsCommand { get; }
        public RelayCommand MyAccountCommand { get; }
        public RelayCommand SettingsCommand { get; }
        public RelayCommand SportsCommand { get; }
        public RelayCommand LiveCommand { get; }
        public RelayCommand RgCommand { get; }
        public RelayCommand TermsCommand { get; }
        public RelayCommand ContactCommand { get; }
        public RelayCommand HomeCommand { get; }
        public RelayCommand LogoutCommand { get; }

        void Open(ViewKey key, object viewModel)
        {
            Main.IsMenuVisible = false;
            Nav.Push(key, viewModel);
        }

        protected abstract void RgCommandExecute();
        protected abstract void TermsCommandExecute();
        protected abstract void ContactCommandExecute();

        /// <summary>
        /// Tells the bindings that the items' visibility may have changed (after a login or a logout).
        /// </summary>
        protected internal virtual void UpdateMenuItemVisibility()
        {
            // IsLoggedIn only forwards Main.IsLoggedIn and has no notification of its own, so it
            // is raised here; Settings and Home are always true and are not raised.
            RaisePropertyChanged(nameof(IsLoggedIn));
            RaisePropertyChanged(nameof(IsPendingBetsVisible));
            RaisePropertyChanged(nameof(IsMyAccountVisible));
            RaisePropertyChanged(nameof(IsSportsVisible));
            RaisePropertyChanged(nameof(IsStadiumLiveVisible));
        }
    }
}
