/*
 * Extends the main menu so that each information item opens its page in a
 * VmMeltedorModalWebWorkflow: the menu is hidden, the modal is pushed, the workflow's task is
 * awaited, and the modal is popped in a finally block. The cashier and contact items add the SSO
 * token from VmMain.AuthDelegateData to their URLs. After the cashier page closes, the player
 * balance is fetched and broadcast. Cancelling a page ends with a TaskCanceledException, which is
 * swallowed; other errors go to VmNotification. Cashier availability follows IsLoggedIn through
 * UpdateMenuItemVisibility.
 */
using PLEE.AppServices;
using PLEE.Services;
using PLEE.ViewModels;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MELTEDOR.ViewModels
{
    public class VmMeltedorMainMenu : VmMainMenu
    {
        /// <summary>
        /// Source of every page title and URL, looked up by key such as "HelpUrl".
        /// </summary>
        private readonly StringService _strings;
        private readonly VmNotification _notify;

        public VmMeltedorMainMenu( VmMain vmMeltedorMain ) : base( vmMeltedorMain )
        {
            _strings = SimpleIoc.Default.GetInstance<StringService>();
            _notify = SimpleIoc.Default.GetInstance<VmNotification>();
        }

        private bool _isCashierVisible;
        /// <summary>
        /// Raises CanExecuteChanged on CashierCommand whenever the value changes, so the command's
        /// enabled state follows login state.
        /// </summary>
        public bool IsCashierVisible
        {
            get => _isCashierVisible;
            private set
            {
                if (_isCashierVisible == value)
                    return;

                _isCashierVisible = value;
                RaisePropertyChanged();
                CashierCommand.RaiseCanExecuteChanged();
            }
        }

        private RelayCommand _cashierCommand;
        public RelayCommand CashierCommand => _cashierCommand ?? ( _cashierCommand = new RelayCommand( CashierExecute, CashierCanExecute ) );
        private bool CashierCanExecute() => IsCashierVisible;
        /// <summary>
        /// Without auth data, the early return leaves the whole method and skips the balance
        /// refresh. With auth data but no SsoToken entry, no page opens, yet the balance is still
        /// refreshed.
        /// </summary>
        private async void CashierExecute()
        {
            try
            {
                Main.IsMenuVisible = false;

                Dictionary<string, string> authData = VmMain.AuthDelegateData;

                if ( authData == null )
                    return;

                if ( authData.TryGetValue( "Meltedor.SsoToken", out string ssoToken ) )
                {
                    // CashierUrl is a format string that receives the token as its first argument.
                    string cashierUrl = string.Format( _strings[ "CashierUrl" ], ssoToken );
                    var vmWorkflow = new VmMeltedorModalWebWorkflow( _strings[ "CashierPageTitle" ], cashierUrl );

                    await Nav.PushModal( ViewKey.MELTEDORModalWebWorkflow, vmWorkflow );
                    try
                    {
                        // The task ends only when the page finishes. Close or Cancel cancel it,
                        // which surfaces here as a TaskCanceledException and still pops the modal.
                        await vmWorkflow.Execute();
                    }
                    finally
                    {
                        Nav.PopModal();
                    }
                }
            }
            catch ( TaskCanceledException )
            {
            }
            catch ( Exception ex )
            {
                await _notify.HandleException( ex );
            }

            // The balance refresh has its own try block. It runs after the page closes even when
            // showing the page failed, and its errors are reported separately.
            try
            {
                var apiService = SimpleIoc.Default.GetInstance<IApiServiceFactory>().CreateMobilePlayerService();
                var balancesResponse = await apiService.GetBalance();

                // Other view models receive the new balance through this BalanceUpdated message.
                Messaging.Send( this, MessageType.BalanceUpdated, balancesResponse );
            }
            catch ( Exception ex )
            {
                await _notify.HandleException( ex );
            }
        }

        private RelayCommand _helpCommand;
        public RelayCommand HelpCommand => _helpCommand ?? ( _helpCommand = new RelayCommand( HelpExecute ) );
        /// <summary>
        /// Uses the same push, await, pop sequence as the cashier page, but with no token and no
        /// balance refresh; HouseRules, Rg, Contact and Terms follow the same pattern.
        /// </summary>
        private async void HelpExecute()
        {
            try
            {
                Main.IsMenuVisible = false;

                var vmWorkflow = new VmMeltedorModalWebWorkflow( _strings[ "HelpPageTitle" ], _strings[ "HelpUrl" ] );

                await Nav.PushModal( ViewKey.MELTEDORModalWebWorkflow, vmWorkflow );
                try
                {
                    await vmWorkflow.Execute();
                }
                finally
                {
                    Nav.PopModal();
                }
            }
            catch ( TaskCanceledException )
            {
            }
            catch ( Exception ex )
            {
                await _notify.HandleException( ex );
            }
        }

        private RelayCommand _houseRulesCommand;
        public RelayCommand HouseRulesCommand => _houseRulesCommand ?? ( _houseRulesCommand = new RelayCommand( HouseRulesCommandExecute ) );
        private async void HouseRulesCommandExecute()
        {
            try
            {
                Main.IsMenuVisible = false;

                var vmWorkflow = new VmMeltedorModalWebWorkflow( _strings[ "HouseRulesPageTitle" ], _strings[ "HouseRulesUrl" ] );

                await Nav.PushModal( ViewKey.MELTEDORModalWebWorkflow, vmWorkflow );
                try
                {
                    await vmWorkflow.Execute();
                }
                finally
                {
                    Nav.PopModal();
                }
            }
            catch ( TaskCanceledException )
            {
            }
            catch ( Exception ex )
            {
                await _notify.HandleException( ex );
            }
        }

        protected override async void RgCommandExecute()
        {
            try
            {
                Main.IsMenuVisible = false;

                var vmWorkflow = new VmMeltedorModalWebWorkflow( _strings[ "RgPageTitle" ], _strings[ "RgUrl" ] );

                await Nav.PushModal( ViewKey.MELTEDORModalWebWorkflow, vmWorkflow );
                try
                {
                    await vmWorkflow.Execute();
                }
                finally
                {
                    Nav.PopModal();
                }
            }
            catch ( TaskCanceledException )
            {
            }
            catch ( Exception ex )
            {
                await _notify.HandleException( ex );
            }
        }

        protected override async void ContactCommandExecute()
        {
            try
            {
                Main.IsMenuVisible = false;

                string contactUrl = _strings[ "ContactUrl" ];

                Dictionary<string, string> authData = VmMain.AuthDelegateData;

                if ( authData != null && authData.TryGetValue( "Meltedor.SsoToken", out string ssoToken ) )
                {
                    // The token is appended as "&sessionKey=" followed by the token, directly onto
                    // ContactUrl. With no auth data or no token, the plain URL is opened.
                    contactUrl = contactUrl + "&sessionKey=" + ssoToken;
                }

                var vmWorkflow = new VmMeltedorModalWebWorkflow( _strings[ "ContactPageTitle" ], contactUrl );

                await Nav.PushModal( ViewKey.MELTEDORModalWebWorkflow, vmWorkflow );
                try
                {
                    await vmWorkflow.Execute();
                }
                finally
                {
                    Nav.PopModal();
                }
            }
            catch ( TaskCanceledException )
            {
            }
            catch ( Exception ex )
            {
                await _notify.HandleException( ex );
            }
        }

        protected override async void TermsCommandExecute()
        {
            try
            {
                Main.IsMenuVisible = false;

                var vmWorkflow = new VmMeltedorModalWebWorkflow( _strings[ "TermsPageTitle" ], _strings[ "TermsUrl" ] );

                await Nav.PushModal( ViewKey.MELTEDORModalWebWorkflow, vmWorkflow );
                try
                {
                    await vmWorkflow.Execute();
                }
                finally
                {
                    Nav.PopModal();
                }
            }
            catch ( TaskCanceledException )
            {
            }
            catch ( Exception ex )
            {
                await _notify.HandleException( ex );
            }
        }

        /// <summary>
        /// Base visibility is updated first, then the cashier item follows IsLoggedIn. Any
        /// exception from that step is swallowed, so the base result stands.
        /// </summary>
        protected override void UpdateMenuItemVisibility()
        {
            base.UpdateMenuItemVisibility();

            try
            {
                IsCashierVisible = IsLoggedIn;
            }
            catch
            {
            }
        }
    }
}
