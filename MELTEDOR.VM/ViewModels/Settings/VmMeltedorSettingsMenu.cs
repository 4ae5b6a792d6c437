/*
 * Extends the settings menu view model with one lazily created command that opens the account
 * settings web page through MeltedorNavigationService, which the constructor resolves from
 * SimpleIoc. The command calls AcctSettings without awaiting it, so the command returns at once
 * and any errors are reported by the navigation service.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using MELTEDOR.Services;
using PLEE.Services;
using PLEE.ViewModels;
using PLEE.ViewModels.Account;
using PLEE.ViewModels.Settings;

namespace MELTEDOR.ViewModels.Settings
{
    public class VmMeltedorSettingsMenu : VmSettingsMenu
    {
        readonly MeltedorNavigationService _meltedorNav;

        public VmMeltedorSettingsMenu()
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

        #endregion
    }
}
