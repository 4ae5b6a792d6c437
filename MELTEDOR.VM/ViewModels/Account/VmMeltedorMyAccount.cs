/*
 * Extends the my-account view model with two commands that open the account settings and account
 * transactions pages through MeltedorNavigationService, which the constructor resolves from
 * SimpleIoc. Each command is created on first access and the same instance is returned afterwards.
 * The navigation methods are async void, so a command returns before its modal closes, and errors
 * are handled inside the navigation service.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using MELTEDOR.Services;
using PLEE.Services;
using PLEE.ViewModels.Account;

namespace MELTEDOR.ViewModels.Account
{
    public class VmMeltedorMyAccount : VmMyAccount
    {
        readonly MeltedorNavigationService _meltedorNav;

        public VmMeltedorMyAccount()
        {
            _meltedorNav = SimpleIoc.Default.GetInstance<MeltedorNavigationService>();
        }

        #region MELTEDOR Route Commands

        private GalaSoft.MvvmLight.Command.RelayCommand _meltedorAcctSettingsCommand;
        public GalaSoft.MvvmLight.Command.RelayCommand MeltedorAcctSettingsCommand
        {
            get
            {
                return _meltedorAcctSettingsCommand
                    ?? (_meltedorAcctSettingsCommand = new GalaSoft.MvvmLight.Command.RelayCommand(MeltedorAcctSettingsCommandExecute));
            }
        }

        private void MeltedorAcctSettingsCommandExecute()
        {
            _meltedorNav.AcctSettings();
        }

        private GalaSoft.MvvmLight.Command.RelayCommand _meltedorAcctTransactionsCommand;
        public GalaSoft.MvvmLight.Command.RelayCommand MeltedorAcctTransactionsCommand
        {
            get
            {
                return _meltedorAcctTransactionsCommand
                    ?? (_meltedorAcctTransactionsCommand = new GalaSoft.MvvmLight.Command.RelayCommand(MeltedorAcctTransactionsCommandExecute));
            }
        }

        private void MeltedorAcctTransactionsCommandExecute()
        {
            _meltedorNav.AcctTransactions();
        }
        #endregion
    }
}
