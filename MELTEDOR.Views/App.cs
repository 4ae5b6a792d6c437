/*
 * Sets up the app once, as it is constructed: it installs view model factories, makes Android
 * resize the window for the soft keyboard, maps navigation keys to page types, registers page and
 * view factories by name, and registers navigation and session services. The navigation service
 * must already be registered in SimpleIoc, because it is fetched here.
 */
using PLEE.MVVM;
using PLEE;
using PLEE.Services;
using GalaSoft.MvvmLight.Ioc;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using MELTEDOR.Services;
using MELTEDOR.Views;
using MELTEDOR.Views.Account;
using MELTEDOR.ViewModels;
using MELTEDOR.Views.Settings;
using PLEE.ViewModels.Settings;

namespace MELTEDOR
{
    public abstract class App : PLEE.App
    {
        protected App() : base()
        {
            // Each factory is a delegate, so no view model is built here; one is created only when
            // the factory is invoked.
            ViewModelFactory.MainViewModelFactory = () => new VmMeltedorMain();
            ViewModelFactory.MainMenuViewModelFactory = (vmMain)=> new VmMeltedorMainMenu(vmMain);
            ViewModelFactory.LoginViewModelFactory = (defaultUserName)=>new VmMeltedorLogin(defaultUserName);
            ViewModelFactory.MyAccountViewModelFactory = () => new MELTEDOR.ViewModels.Account.VmMeltedorMyAccount();
            ViewModelFactory.SettingsMenuViewModelFactory = () => new ViewModels.Settings.VmMeltedorSettingsMenu();

            // On Android, the Resize mode shrinks the window when the keyboard opens, so inputs
            // stay visible above it.
            Xamarin.Forms.PlatformConfiguration.AndroidSpecific.Application.SetWindowSoftInputModeAdjust(this, WindowSoftInputModeAdjust.Resize);

            // A page type can sit under several keys: WebWorkflowPage is registered under five
            // keys, so the key, not the type, tells these routes apart.
            var nav = SimpleIoc.Default.GetInstance<INavigationService<PLEE.Services.ViewKey>>();
            nav.Register<LoginPage>(ViewKey.Login);
            nav.Register<LandingPage>(ViewKey.Home);
            nav.Register<PwdExpiredPage>(ViewKey.PwdExpired);
            nav.Register<NewPwdExpiredPage>(ViewKey.NewPwdExpiredPage);
            nav.Register<TwoFactorAuthPage>(ViewKey.TwoFactorAuth);
            nav.Register<MultiFactorAuthPage>(ViewKey.MultiFactorAuth);
            nav.Register<Views.Workflow.WebWorkflowPage>(ViewKey.WebWorkflowPage);
            nav.Register<MainWebviewDetail>(ViewKey.Home_DashboardWebview);
            nav.Register<NewPwdExpiredPage>(ViewKey.NewPwdExpired);
            nav.Register<Views.Workflow.WebWorkflowPage>(ViewKey.MeltedorModalWeb);
            nav.Register<Views.Workflow.WebWorkflowPage>(ViewKey.MELTEDORModalWebWorkflow);
            nav.Register<Views.Workflow.WebWorkflowPage>(ViewKey.MeltedorStgsModalWebModule);
            nav.Register<Views.Workflow.WebWorkflowPage>(ViewKey.ModalWeb);
            nav.Register<MainWebviewDetail>(ViewKey.ModalWebDetail);
            nav.Register<MainWebviewDetail>(ViewKey.Contact);
            nav.Register<CardMenuPage>(ViewKey.DepositMenu);
            nav.Register<WithdrawalMenuPage>(ViewKey.WithdrawalMenu);

            // Callers look these factories up by name, so they must use these exact strings.
            ViewFactory.RegisterPageFactory("MenuPage", () => new MenuPage());
            ViewFactory.RegisterViewFactory("BalancePanel", () => new BalancePanel());
            ViewFactory.RegisterViewFactory("AcctMenu", () => new AcctMenu());
            ViewFactory.RegisterViewFactory("SettingsMenu", () => new SettingsMenu());


            SimpleIoc.Default.Register<MeltedorNavigationService>();

            DependencyService.Register<SessionDurationNotifier>();
            // Calling Get makes DependencyService create the notifier now rather than at first
            // use. The returned instance is discarded.
            DependencyService.Get<SessionDurationNotifier>();
        }

    }
}
