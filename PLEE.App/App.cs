using System;
using GalaSoft.MvvmLight.Ioc;
using PLEE.AppServices;
using PLEE.MVVM;
using PLEE.Platform;
using PLEE.Services;
using PLEE.ViewModels;
using PLEE.Views;
using Xamarin.Forms;

namespace PLEE
{
    /// <summary>
    /// The framework's application: it registers the services, puts the base resources in place
    /// (merged before the brand's theme), and tells the app's parts when it sleeps and resumes.
    /// </summary>
    public abstract class App : Application
    {
        DateTime _sleptAt;

        protected App()
        {
            Register<ILogger>(() => new TraceLogger());
            Register(() => new NavigationService2());
            Register<INavigationService<ViewKey>>(() => SimpleIoc.Default.GetInstance<NavigationService2>());
            Register(() => new StringService());
            Register(() => new SettingsService());
            Register(() => new InteractionService());
            Register(() => new VmNotification());
            Register<IApiServiceFactory>(() => new ApiServiceFactory());
            Register(() => ViewModelFactory.MainViewModelFactory());
            Register(() => new MainPage());
            var nav = SimpleIoc.Default.GetInstance<NavigationService2>();
            nav.Register<MyAccountPage>(ViewKey.MyAccount);
            nav.Register<Views.Settings.SettingsMenuPage>(ViewKey.SettingsMenu);
            nav.Register<Views.Contest.ContestMenuPage>(ViewKey.ContestMenu);
            nav.Register<DynamicEnvironmentPage>(ViewKey.VMDynamicEnv);
            nav.Register<Views.Account.AcctHistoryPage>(ViewKey.AcctHistory);
            nav.Register<Views.Account.PendingTicketsPage>(ViewKey.PendingTickets);
            nav.Register<Views.Account.PendingTicketsPage>(ViewKey.PendingBets);
            nav.Register<Views.Account.SportsPage>(ViewKey.Sports);
            nav.Register<Views.Account.LivePage>(ViewKey.Live);
            nav.Register<Views.Account.MasterWalletTransferPage>(ViewKey.MasterWalletTransfer);
            Resources.MergedDictionaries.Add(new BaseResources());
        }

        /// <summary>
        /// Registers a service for this app: a second start of the app (a new activity) gets its
        /// own services, main view model and main page.
        /// </summary>
        static void Register<T>(Func<T> factory) where T : class
        {
            if (SimpleIoc.Default.IsRegistered<T>())
            {
                SimpleIoc.Default.Unregister<T>();
            }
            SimpleIoc.Default.Register(factory);
        }

        /// <summary>
        /// The screen insets the platform reports (the status bar, a notch).
        /// </summary>
        public static Thickness SafeAreaInsets { get; set; } = new Thickness(0, 20, 0, 0);

        protected override void OnSleep()
        {
            _sleptAt = DateTime.Now;
            Messaging.Send(this, MessageType.AppSuspended);
            Messaging.Send(this, MessageType.AppWentToBackground, true);
        }

        /// <summary>
        /// On resume the time away is announced, and a logged-in session is checked with the server:
        /// still valid, it goes on; expired, the player is logged out.
        /// </summary>
        protected override async void OnResume()
        {
            Messaging.Send(this, MessageType.AppWentToForeground, (int)(DateTime.Now - _sleptAt).TotalSeconds);
            var main = SimpleIoc.Default.GetInstance<VmMain>();
            if (!main.IsLoggedIn)
            {
                return;
            }
            try
            {
                await SimpleIoc.Default.GetInstance<IApiServiceFactory>().CreateMobilePlayerService().GetBalance();
                Messaging.Send(this, MessageType.PostResumeSessionValid);
            }
            catch (ServiceModel.ApiFaultException2 ex) when (ex.Reason == Model.ApiFaultReason.NotLoggedIn)
            {
                await main.OnLogOutExecute(false, "logout");
            }
            catch (ServiceModel.ApiFaultException2 ex)
            {
                // The services can't say whether the session is valid; it stays as it is.
                SimpleIoc.Default.GetInstance<ILogger>().Error(nameof(App), ex);
            }
        }
    }
}
