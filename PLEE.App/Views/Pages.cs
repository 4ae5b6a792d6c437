using GalaSoft.MvvmLight.Ioc;
using PLEE.MVVM;
using PLEE.Services;
using PLEE.ViewModels;
using Xamarin.Forms;

namespace PLEE.Views
{
    /// <summary>
    /// The app's frame: the side menu, and a navigation page that starts at the landing page.
    /// Building it makes the main view model (the one SimpleIoc hands out) and starts it.
    /// </summary>
    public class MainPage : MasterDetailPage
    {
        public MainPage()
        {
            var vmMain = SimpleIoc.Default.GetInstance<VmMain>();
            var nav = SimpleIoc.Default.GetInstance<NavigationService2>();
            Page menu = ViewFactory.CreatePage("MenuPage");
            menu.BindingContext = vmMain.MainMenu;
            Master = menu;
            Detail = new NavigationPage(nav.CreatePage(ViewKey.Home, vmMain));
            BindingContext = vmMain;
            SetBinding(IsPresentedProperty, new Binding(nameof(VmMain.IsMenuVisible), BindingMode.TwoWay));
            vmMain.Start();
        }
    }

    /// <summary>
    /// My Account: the brand's balance panel over its account menu.
    /// </summary>
    public class MyAccountPage : ContentPage
    {
        public MyAccountPage()
        {
            Title = "My Account";
            Content = new ScrollView { Content = new StackLayout { Children = { ViewFactory.CreateView("BalancePanel"), ViewFactory.CreateView("AcctMenu") } } };
        }
    }

    /// <summary>
    /// A page of one web site, at the string store's URL for its key.
    /// </summary>
    public class WebSitePage : ContentPage
    {
        public WebSitePage(string title, string urlKey)
        {
            Title = title;
            Content = new WebView { Source = SimpleIoc.Default.GetInstance<StringService>()[urlKey] };
        }
    }

    /// <summary>
    /// Picks the services environment.
    /// </summary>
    public class DynamicEnvironmentPage : ContentPage
    {
        public DynamicEnvironmentPage()
        {
            Title = "Environment";
            var list = new ListView { ItemTemplate = new DataTemplate(() => { var cell = new TextCell(); cell.SetBinding(TextCell.TextProperty, nameof(Environment.Name)); cell.SetBinding(TextCell.DetailProperty, nameof(Environment.ServiceBaseAddress)); return cell; }) };
            list.SetBinding(ListView.ItemsSourceProperty, nameof(VMDynamicEnvironment.Environments));
            list.SetBinding(ListView.SelectedItemProperty, new Binding(nameof(VMDynamicEnvironment.SelectedEnvironment), BindingMode.TwoWay));
            var save = new Button { Text = "Save" };
            save.SetBinding(Button.CommandProperty, nameof(VMDynamicEnvironment.SaveCommand));
            var cancel = new Button { Text = "Cancel" };
            cancel.SetBinding(Button.CommandProperty, nameof(VMDynamicEnvironment.CancelCommand));
            Content = new StackLayout { Children = { list, save, cancel } };
        }
    }
}

namespace PLEE.Views.Settings
{
    /// <summary>
    /// Settings: the brand's settings menu.
    /// </summary>
    public class SettingsMenuPage : ContentPage
    {
        public SettingsMenuPage()
        {
            Title = "Settings";
            Content = ViewFactory.CreateView("SettingsMenu");
        }
    }
}

namespace PLEE.Views.Contest
{
    /// <summary>
    /// The contests: the contest site at the string "ContestsUrl".
    /// </summary>
    public class ContestMenuPage : WebSitePage
    {
        public ContestMenuPage() : base("Contests", "ContestsUrl")
        {
        }
    }
}

namespace PLEE.Views.RateMyApp
{
    /// <summary>
    /// Asks the player to rate the app: Rate opens the store page (the string "RateMyAppUrl"),
    /// either answer closes the view.
    /// </summary>
    public class MainRateMyAppPage : ContentView
    {
        public MainRateMyAppPage()
        {
            var rate = new Button { Text = "Rate" };
            var later = new Button { Text = "Not now" };
            rate.Clicked += (s, e) =>
            {
                Device.OpenUri(new System.Uri(SimpleIoc.Default.GetInstance<StringService>()["RateMyAppUrl"]));
                Close();
            };
            later.Clicked += (s, e) => Close();
            var text = new Label();
            text.SetDynamicResource(Label.TextProperty, "RateMyApp.Text");
            Content = new StackLayout { Children = { text, rate, later } };
        }

        static void Close()
        {
            SimpleIoc.Default.GetInstance<VmMain>().IsRateMyAppVisable = false;
        }
    }
}

namespace PLEE.Views.Account
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using PLEE.AppServices;
    using PLEE.ServiceModel.Account;

    /// <summary>
    /// A list of what the server gives for the logged-in player: its history or pending tickets.
    /// </summary>
    public class AccountListPage : ContentPage
    {
        readonly ListView _list = new ListView();

        protected AccountListPage(string title, Func<MobilePlayerService, Task<List<AccountEntry>>> load)
        {
            Title = title;
            _list.ItemTemplate = new DataTemplate(() =>
            {
                var cell = new TextCell();
                cell.SetBinding(TextCell.TextProperty, nameof(AccountEntry.Description));
                cell.SetBinding(TextCell.DetailProperty, new MultiBinding { Bindings = { new Binding(nameof(AccountEntry.Date)), new Binding(nameof(AccountEntry.Amount)) }, StringFormat = "{0}  {1:0.00}" });
                return cell;
            });
            Content = _list;
            Load(load);
        }

        async void Load(Func<MobilePlayerService, Task<List<AccountEntry>>> load)
        {
            try
            {
                _list.ItemsSource = await load(SimpleIoc.Default.GetInstance<IApiServiceFactory>().CreateMobilePlayerService());
            }
            catch (Exception ex)
            {
                await SimpleIoc.Default.GetInstance<VmNotification>().HandleException(ex);
            }
        }
    }

    public class AcctHistoryPage : AccountListPage
    {
        public AcctHistoryPage() : base("History", svc => svc.GetHistory())
        {
        }
    }

    public class PendingTicketsPage : AccountListPage
    {
        public PendingTicketsPage() : base("Pending Tickets", svc => svc.GetPendingTickets())
        {
        }
    }

    public class SportsPage : WebSitePage
    {
        public SportsPage() : base("Sports", "SportsUrl")
        {
        }
    }

    public class LivePage : WebSitePage
    {
        public LivePage() : base("Live", "LiveUrl")
        {
        }
    }

    public class MasterWalletTransferPage : WebSitePage
    {
        public MasterWalletTransferPage() : base("Master Wallet Transfer", "MasterWalletTransferUrl")
        {
        }
    }
}
