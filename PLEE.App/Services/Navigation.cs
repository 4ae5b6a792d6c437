using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PLEE.MVVM;
using PLEE.ViewModels;
using Xamarin.Forms;

namespace PLEE.Services
{
    /// <summary>
    /// The pages the app navigates to, by key.
    /// </summary>
    public enum ViewKey
    {
        Login,
        Home,
        PwdExpired,
        NewPwdExpiredPage,
        NewPwdExpired,
        TwoFactorAuth,
        MultiFactorAuth,
        WebWorkflowPage,
        Home_DashboardWebview,
        MeltedorModalWeb,
        MELTEDORModalWebWorkflow,
        MeltedorStgsModalWebModule,
        ModalWeb,
        ModalWebDetail,
        Contact,
        VMDynamicEnv,
        MyAccount,
        SettingsMenu,
        DepositMenu,
        WithdrawalMenu,
        ContestMenu,
        AcctHistory,
        PendingTickets,
        PendingBets,
        Sports,
        Live,
        MasterWalletTransfer,
    }

    /// <summary>
    /// Builds the page registered for a key, binds it to its view model, and shows it: modal
    /// pages over the app, other pages on the detail navigation of the main page.
    /// </summary>
    public class NavigationService2 : INavigationService<ViewKey>
    {
        readonly Dictionary<ViewKey, Type> _pages = new Dictionary<ViewKey, Type>();

        public void Register<TPage>(ViewKey key) where TPage : Page
        {
            _pages[key] = typeof(TPage);
        }

        public Page CreatePage(ViewKey key, object viewModel)
        {
            if (!_pages.TryGetValue(key, out Type type))
            {
                throw new InvalidOperationException($"No page is registered for {key}.");
            }
            var page = (Page)Activator.CreateInstance(type);
            if (viewModel != null)
            {
                page.BindingContext = viewModel;
            }
            return page;
        }

        static INavigation AppNavigation => Application.Current.MainPage.Navigation;

        /// <summary>
        /// The navigation of the main page's detail, where non-modal pages go.
        /// </summary>
        static INavigation DetailNavigation => Application.Current.MainPage is MasterDetailPage master ? master.Detail.Navigation : AppNavigation;

        public Task PushModal(ViewKey key, object viewModel)
        {
            return AppNavigation.PushModalAsync(CreatePage(key, viewModel));
        }

        public async Task PopModal()
        {
            if (AppNavigation.ModalStack.Count == 0)
            {
                return;
            }
            Page page = await AppNavigation.PopModalAsync();
            Cleanup(page);
        }

        static void Cleanup(Page page)
        {
            (page as IPageLifetime)?.CleanupPage();
        }

        public Task Push(ViewKey key, object viewModel)
        {
            if (Application.Current.MainPage is MasterDetailPage master)
            {
                master.IsPresented = false;
            }
            return DetailNavigation.PushAsync(CreatePage(key, viewModel));
        }

        /// <summary>
        /// Back to the landing page: modal pages closed, the detail stack at its root, the menu hidden.
        /// </summary>
        public async void NavigateHome()
        {
            while (AppNavigation.ModalStack.Count > 0)
            {
                Cleanup(await AppNavigation.PopModalAsync());
            }
            if (Application.Current.MainPage is MasterDetailPage master)
            {
                master.IsPresented = false;
            }
            await DetailNavigation.PopToRootAsync();
        }

        public void NavigateDepositMenu() => Push(ViewKey.DepositMenu, SimpleIocMain);

        public void NavigateWithdrawalMenu() => Push(ViewKey.WithdrawalMenu, SimpleIocMain);

        public void NavigateContestMenu() => Push(ViewKey.ContestMenu, SimpleIocMain);

        static VmMain SimpleIocMain => GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstance<VmMain>();
    }
}
