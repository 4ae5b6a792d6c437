/*
 * VmMyAccount loads the balances once when it is created, then keeps them current from
 * BalanceUpdated messages, and each figure it shows is read from the latest GetBalanceResp.
 * VmSettingsMenu edits the stored default-bet string through a prompt. Both take their services
 * from SimpleIoc instead of constructor parameters.
 */
using System;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using PLEE.AppServices;
using PLEE.ServiceModel.Account;
using PLEE.Services;

namespace PLEE.ViewModels.Account
{
    /// <summary>
    /// My Account: the player's balances from the server, and the account pages.
    /// </summary>
    public class VmMyAccount : VmStgBase
    {
        readonly NavigationService2 _nav;
        readonly SettingsService _settings;
        GetBalanceResp _balance;

        public VmMyAccount()
        {
            _nav = SimpleIoc.Default.GetInstance<NavigationService2>();
            _settings = SimpleIoc.Default.GetInstance<SettingsService>();
            // The account sub-pages get this same instance as their view model, so they show the
            // same balances.
            MasterWalletTransferCommand = new RelayCommand(() => _nav.Push(ViewKey.MasterWalletTransfer, this));
            AcctHistoryCommand = new RelayCommand(() => _nav.Push(ViewKey.AcctHistory, this));
            PendingTicketsCommand = new RelayCommand(() => _nav.Push(ViewKey.PendingTickets, this));
            // A pushed balance replaces the current one, so whichever arrives last wins, even when
            // the initial load finishes after a message.
            Messaging.Subscribe<GetBalanceResp>(this, MessageType.BalanceUpdated, (sender, balance) => Balances = balance);
            // LoadBalance is async void, so the constructor returns before the balances arrive,
            // and the figures read 0 until then.
            LoadBalance();
        }

        GetBalanceResp Balances
        {
            get => _balance;
            set
            {
                _balance = value;
                // An empty property name tells the bindings that every property changed, since
                // each figure comes from _balance.
                RaisePropertyChanged(string.Empty);
            }
        }

        /// <summary>
        /// Until balances arrive, the account number comes from the logged-in player on VmMain, and
        /// it is null when no one is logged in.
        /// </summary>
        public string AcctNum => _balance?.AcctNum ?? SimpleIoc.Default.GetInstance<VmMain>().AcctNum;
        public decimal Balance => _balance?.Balance ?? 0;
        public decimal MasterWalletBalance => _balance?.MasterWalletBalance ?? 0;
        public decimal TotalBalance => _balance?.TotalBalance ?? 0;
        public decimal TotalPending => _balance?.TotalPending ?? 0;

        public bool IsMasterWalletTransferVisible => _settings.ConfigStore.GetValue("MobileService.App.Menu.MasterWalletTransfer", false);

        public RelayCommand MasterWalletTransferCommand { get; }
        public RelayCommand AcctHistoryCommand { get; }
        public RelayCommand PendingTicketsCommand { get; }

        async void LoadBalance()
        {
            const string busyText = "Loading balances...";
            // The message goes on the VmStgBase busy stack and is removed in finally even when the
            // call fails; on failure Balances keeps its previous value.
            AddBusy(busyText);
            try
            {
                Balances = await SimpleIoc.Default.GetInstance<IApiServiceFactory>().CreateMobilePlayerService().GetBalance();
            }
            catch (Exception ex)
            {
                await SimpleIoc.Default.GetInstance<VmNotification>().HandleException(ex);
            }
            finally
            {
                RemoveBusy(busyText);
            }
        }
    }
}

namespace PLEE.ViewModels.Settings
{
    /// <summary>
    /// The settings menu: the default bet amounts the web page offers first.
    /// </summary>
    public class VmSettingsMenu : VmStgBase
    {
        readonly SettingsService _settings;

        public VmSettingsMenu()
        {
            _settings = SimpleIoc.Default.GetInstance<SettingsService>();
            DefaultBetAmountsCommand = new RelayCommand(DefaultBetAmountsExecute);
        }

        public RelayCommand DefaultBetAmountsCommand { get; }

        async void DefaultBetAmountsExecute()
        {
            // The current setting is the prompt's starting text, and a null answer leaves the
            // setting as it is.
            string amounts = await SimpleIoc.Default.GetInstance<InteractionService>().DisplayPrompt("Default Bet Amounts", "Amounts to offer first, separated by commas", _settings.UserDefaultBets);
            if (amounts != null)
            {
                // Only the ends are trimmed; the comma list is not split or checked here.
                _settings.UserDefaultBets = amounts.Trim();
                await _settings.Persist();
            }
        }
    }
}
