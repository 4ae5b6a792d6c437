/*
 * Opens account pages as modal web views whose URLs carry the SSO token kept in
 * VmMain.AuthDelegateData. Each public method fills a URL template from the string service with
 * the token, pushes a web workflow view model modally, awaits its Execute task, and pops the modal
 * in a finally block. The modal therefore closes whether the workflow completes, is canceled or
 * throws. Services come from SimpleIoc once, in the constructor, so they must be registered before
 * this class is built. Cancellation is swallowed and other exceptions go to the notification view
 * model.
 */
using System;
using System.Collections.Generic;
using GalaSoft.MvvmLight.Ioc;
using MELTEDOR.ViewModels;
using MELTEDOR.ViewModels.Account;
using PLEE.Services;
using PLEE.ViewModels;

namespace MELTEDOR.Services
{
    /// <summary>
    /// Routes the navigation service for MELTEDOR-specific modal dialogs
    /// </summary>
    public class MeltedorNavigationService
    {
        readonly StringService _strings;
        readonly VmNotification _notify;
        readonly VmMain _main;
        protected readonly NavigationService2 _nav;

        public MeltedorNavigationService()
        {
            _strings = SimpleIoc.Default.GetInstance<StringService>();
            _notify = SimpleIoc.Default.GetInstance<VmNotification>();
            _main = SimpleIoc.Default.GetInstance<VmMain>();
            _nav = SimpleIoc.Default.GetInstance<NavigationService2>();
        }

        /// <summary>
        /// Navigates to web page where user can change account settings
        /// </summary>
        public async void AcctSettings()
        {
            // The method is async void, so callers cannot await it or see its errors; every
            // exception has to be caught here.
            try
            {
                // With no auth data, or no token under the key below, the method returns without
                // showing anything.
                Dictionary<string, string> authDelegateData = VmMain.AuthDelegateData;
                string ssoToken = null;
                if (authDelegateData == null)
                    return;

                if (authDelegateData.TryGetValue("Meltedor.SsoToken", out ssoToken))
                {
                    // The AcctSettingsUrl string is a format template whose {0} placeholder
                    // receives the token.
                    string initialUri = string.Format(_strings["AcctSettingsUrl"], ssoToken);

                    var vmWorkflow = new VmMeltedorAcctSettingsWorkflow(_strings["AcctSettingsPageTitle"], initialUri);
                    await _nav.PushModal(ViewKey.MeltedorStgsModalWebModule, vmWorkflow);
                    AcctSettingsWorkflowResult result;
                    try
                    {
                        result = await vmWorkflow.Execute();
                    }
                    finally
                    {
                        // Popping in finally closes the modal even when Execute is canceled; that
                        // cancellation then surfaces as the TaskCanceledException caught below.
                        _nav.PopModal();
                    }
                    // On Logout the app goes home first and then runs the main view model's logout
                    // command.
                    if (result == AcctSettingsWorkflowResult.Logout)
                    {
                        _nav.NavigateHome();
                        _main.LogoutCommand.Execute(null);
                    }
                }
            }
            catch (System.Threading.Tasks.TaskCanceledException) { }
            catch (Exception ex)
            {
                await _notify.HandleException(ex);
            }
        }


        /// <summary>
        /// View player's transactions
        /// </summary>
        public async void AcctTransactions()
        {
            try
            {
                Dictionary<string, string> authDelegateData = VmMain.AuthDelegateData;
                string ssoToken = null;
                if (authDelegateData == null)
                    return;

                if (authDelegateData.TryGetValue("Meltedor.SsoToken", out ssoToken))
                {
                    string initialUri = string.Format(_strings["AcctTransactionsUrl"], ssoToken);

                    var vmWorkflow = new VmMeltedorModalWebWorkflow(_strings["AcctTransactionsPageTitle"], initialUri);
                    await _nav.PushModal(ViewKey.MeltedorStgsModalWebModule, vmWorkflow);
                    try
                    {
                        // The result is ignored; only the end of the workflow matters here, so the
                        // modal can be closed.
                        await vmWorkflow.Execute();
                    }
                    finally
                    {
                        _nav.PopModal();
                    }
                }
            }
            catch (System.Threading.Tasks.TaskCanceledException) { }
            catch (Exception ex)
            {
                await _notify.HandleException(ex);
            }
        }
    }
}
