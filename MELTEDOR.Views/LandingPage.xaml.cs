/*
 * Hosts the app's web view and bridges it to a bound VmMeltedorMain. View-model events for login,
 * logout, register, withdrawal success and navigation are turned into calls on the web view.
 * Web-view events are answered from the view model: navigation checks, navigation keys, requests
 * for service addresses and the pre-sell-bet hook. The binding-context handler keeps the
 * view-model subscriptions on a single instance, and most handlers do nothing unless the binding
 * context is a VmMeltedorMain. While active the page sets the Android soft-input mode to Resize,
 * and CleanupPage sets it back to Pan.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Linq;
using MELTEDOR.ViewModels;
using PLEE.ViewModels;
using System.Threading.Tasks;
using PLEE.Views.RateMyApp;
using PLEE;
using PLEE.Services;
using PLEE.Controls;
using GalaSoft.MvvmLight.Ioc;
using System.ComponentModel;
using iOSSpecific = Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using AndroidSpecific = Xamarin.Forms.PlatformConfiguration.AndroidSpecific;

namespace MELTEDOR.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [DesignTimeVisible(false)]
    public partial class LandingPage : ContentPage, PLEE.ViewModels.IPageLifetime
    {
        public LandingPage()
        {
            InitializeComponent();
            // Pads the content to the iOS safe area so it is not drawn under system bars or the
            // notch.
            iOSSpecific.Page.SetUseSafeArea(On<Xamarin.Forms.PlatformConfiguration.iOS>(), true);
            BindingContextChanged += LandingPage_BindingContextChanged;
            WebView.Navigating += WebView_Navigating;
            WebView.Navigated += WebView_Navigated;
            WebView.NavigateRequested += WebView_NavigateRequested;
            WebView.ServiceAddressesRequested += WebView_ServiceAddressesRequested;
            // Assigned rather than subscribed, so this page's method replaces any earlier
            // BeforeSellBet provider.
            WebView.BeforeSellBet = WebView_BeforeSellBetRequested;
            // Soft-input mode is an application-wide setting, so Resize set here affects every
            // page until CleanupPage sets Pan or another page changes it.
            AndroidSpecific.Application.SetWindowSoftInputModeAdjust(Application.Current, AndroidSpecific.WindowSoftInputModeAdjust.Resize);
        }

        public void CleanupPage()
        {
            // Restores Pan as the application-wide soft-input mode; OnAppearing sets Resize again
            // when the page comes back.
            AndroidSpecific.Application.SetWindowSoftInputModeAdjust(Application.Current, AndroidSpecific.WindowSoftInputModeAdjust.Pan);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // With an empty navigation stack there is no top page to inspect, so the soft-input
            // reset and keyboard hiding at the end are skipped too.
            if(Navigation.NavigationStack.Count==0)
            {
                return;
            }
            var topPage= Navigation.NavigationStack.Last();
            if (topPage == null)
            {
                return;
            }
            // Which top pages trigger OnPayPlusScreenAppear differs by platform: on iOS the
            // landing page itself or the card menu page, elsewhere the card, withdrawal, settings
            // or contest menu pages.
            if (Device.RuntimePlatform==Device.iOS)
            {
                if (topPage is LandingPage || topPage is Account.CardMenuPage)
                {
                    // In either branch, a matching top page with no VmMeltedorMain binding context
                    // returns early, which also skips the soft-input reset and keyboard hiding
                    // below.
                    if (!(BindingContext is VmMeltedorMain vm))
                    {
                        return;
                    }
                    WebView.OnPayPlusScreenAppear();
                }
            }
            else
            {
                if (topPage is Account.CardMenuPage || topPage is Account.WithdrawalMenuPage
               || topPage is PLEE.Views.Settings.SettingsMenuPage || topPage is PLEE.Views.Contest.ContestMenuPage)
                {
                    if (!(BindingContext is VmMeltedorMain vm))
                    {
                        return;
                    }
                    WebView.OnPayPlusScreenAppear();
                }
            }
            AndroidSpecific.Application.SetWindowSoftInputModeAdjust(Application.Current, AndroidSpecific.WindowSoftInputModeAdjust.Resize);
            DependencyService.Get<IKeyboardHelper>().HideKeyboard();
        }



        /// <summary>
        /// The view model whose events are currently subscribed, kept so the handlers can be
        /// removed from it when the binding context changes.
        /// </summary>
        VmMeltedorMain _vm;

        /// <summary>
        /// Handlers move from the view model bound before to the new one, so each event fires once
        /// and an old view model does not keep this page alive.
        /// </summary>
        private void LandingPage_BindingContextChanged(object sender, EventArgs e)
        {
            if (_vm != null)
            {
                _vm.NavigateRequested -= Vm_NavigateRequested;
                _vm.LoggedIn -= Vm_LoggedIn;
                _vm.LoggedOut -= Vm_LoggedOut;
                _vm.RegisterClicked -= Vm_RegisterClicked;
                _vm.WithDrawalSuccess -= Vm_WithDrawalSuccess;
                _vm.FindJalteRiaClicked -= Vm_FindMLifeClicked;
            }
            // Recorded even when the new context is null or another type, so the next change skips
            // the unsubscribe instead of removing handlers twice.
            _vm = BindingContext as VmMeltedorMain;
            if (BindingContext is VmMeltedorMain vm)
            {
                vm.NavigateRequested += Vm_NavigateRequested;
                vm.LoggedIn += Vm_LoggedIn;
                vm.LoggedOut += Vm_LoggedOut;
                vm.RegisterClicked += Vm_RegisterClicked;
                vm.WithDrawalSuccess += Vm_WithDrawalSuccess;
                vm.FindJalteRiaClicked += Vm_FindMLifeClicked;
            }
        }

        private void Vm_RegisterClicked(object sender, string e)
        {
            if (!(BindingContext is VmMeltedorMain vm))
            {
                return;
            }
            WebView.OnRegisterClicked(e);
        }

        private void Vm_FindMLifeClicked(object sender, EventArgs e)
        {
            if (!(BindingContext is VmMeltedorMain vm))
            {
                return;
            }
            WebView.OnFindMLifeClicked();
        }

        private void Vm_WithDrawalSuccess(object sender, EventArgs e)
        {
            if (!(BindingContext is VmMeltedorMain vm))
            {
                return;
            }
            WebView.OnWithDrawalSuccess();
        }

        private void Vm_NavigateRequested(object sender, string args)
        {
            // Unlike the other view-model handlers, this one sets the web view source with no
            // binding-context check.
            WebView.Source = args;
        }

        private void Vm_LoggedIn(object sender, EventArgs e)
        {
            if (!(BindingContext is VmMeltedorMain vm))
            {
                return;
            }
            // The web view gets the account number read from the view model when the event fires,
            // not a value carried by the event.
            WebView.OnLoggedIn(vm.AcctNum);
        }

        private void Vm_LoggedOut(object sender, MeltedorLogoutEventArgs e)
        {
            if (!(BindingContext is VmMeltedorMain vm))
            {
                return;
            }
            WebView.OnLoggedOut(e);
        }

        /// <summary>
        /// The navigation is cancelled when the view model returns false. The web view reads
        /// Cancel when this handler returns, so a check that is still running holds the
        /// navigation, and an allowed one is loaded again when the check ends.
        /// </summary>
        private async void WebView_Navigating(object sender, WebNavigatingEventArgs e)
        {
            if (BindingContext is VmMeltedorMain vm)
            {
                var check = vm.OnNavigating(e);
                // If the check has already finished, the await below completes without yielding
                // and Cancel is set from its result before the handler returns; for example, a
                // finished false result ends with Cancel true.
                e.Cancel = !check.IsCompleted;
                var result = await check;
                // A pending check left Cancel true, so an allowed URL has to be loaded again by
                // assigning it as the source; a denied one simply stays cancelled.
                if (e.Cancel && result)
                    WebView.Source = e.Url;
                e.Cancel = !result;
            };
        }

        private void WebView_Navigated(object sender, WebNavigatedEventArgs e)
        {
            if (BindingContext is VmMeltedorMain vm)
            {
                vm.OnNavigated(e);
            }
        }

        private async void WebView_NavigateRequested(object sender, MeltedorNavigateEventArgs e)
        {
            if (!(BindingContext is VmMeltedorMain vm))
            {
                return;
            }
            // Each navigation key raised by the web view maps to one view-model action.
            switch (e.Key)
            {
                case MeltedorNavigateKey.Login:
                    // When the view model's isEmail is true an empty string is saved instead of
                    // the account number; the save is awaited, so LoginCommand runs only after it.
                    await vm.SaveMLifeAccountnumber(vm.isEmail ? string.Empty : e.AcctNumber, e.Url);
                    vm.LoginCommand.Execute(null);
                    break;
                case MeltedorNavigateKey.Register:
                    vm.RegisterCommand.Execute(null);
                    break;
                case MeltedorNavigateKey.RegisterBack:
                    // Pops the top modal page only if one is open; the
                    // ScanLoginAndRegistrationResponse message is sent either way, after any pop
                    // has finished.
                    if (Navigation.ModalStack.Count > 0)
                    {
                        await Navigation.PopModalAsync();
                    }

                    Messaging.Send(this, MessageType.ScanLoginAndRegistrationResponse);
                    break;
                case MeltedorNavigateKey.Logout:
                    vm.LogoutCommand.Execute(null);
                    break;
                case MeltedorNavigateKey.PasswordLogout:
                    // Both of these logout keys call OnLogOutExecute with false and a distinct
                    // reason string instead of running LogoutCommand.
                    await vm.OnLogOutExecute(false, "passwordlogout");
                    break;
                case MeltedorNavigateKey.RegistrationLogout:
                    await vm.OnLogOutExecute(false, "registrationlogout");
                    break;
                case MeltedorNavigateKey.LocationSettings:
                    vm.MainMenu.SettingsCommand.Execute(null);
                    break;
                case MeltedorNavigateKey.Contests:
                    vm.NavigateContestPage();
                    break;
                case MeltedorNavigateKey.RateMyApp:
                    vm.OpenRateMyApp();
                    break;
                case MeltedorNavigateKey.Deposit:
                    // The Deposit key passes true and the WithDrawel key passes false to the same
                    // method.
                    vm.NavigateDepositOrWithDrawalMenu(true);
                    break;
                case MeltedorNavigateKey.WithDrawel:
                    vm.NavigateDepositOrWithDrawalMenu(false);
                    break;
                case MeltedorNavigateKey.ResendPasswordResetEmail:
                    // Without an account number nothing is saved and the handler ends here.
                    if (string.IsNullOrEmpty(e.AcctNumber))
                    {
                        return;
                    }
                    await vm.SaveMLifeAccountnumber(vm.isEmail ? string.Empty : e.AcctNumber, e.Url);
                    break;
                case MeltedorNavigateKey.ResetSuggestion:
                    // Clears the reset pin, then stores the account number as the last used user
                    // name, sets SuggestionWindowSuccess to "Success" and awaits Persist on the
                    // settings service.
                    vm.RemoveResetPin();
                    var settingsService = SimpleIoc.Default.GetInstance<SettingsService>();
                    settingsService.LastUsedUserName = e.AcctNumber;
                    settingsService.SuggestionWindowSuccess = "Success";
                    await settingsService.Persist();
                    break;
                case MeltedorNavigateKey.DownLoadPdf:
                    // The command runs only when CanExecute accepts the event args; otherwise the
                    // key is ignored.
                    if (vm.MeltedorNavigateCommand.CanExecute(e))
                    {
                        vm.MeltedorNavigateCommand.Execute(e);
                    }

                    break;
                case MeltedorNavigateKey.DoAutoLogin:
                    await vm.DoAutoLogin(e.AcctNumber, e.Url);
                    break;
                default:
                    // Any unlisted key throws; because the handler is async void, the exception
                    // goes to the synchronization context and cannot be caught by the code that
                    // raised the event.
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void WebView_ServiceAddressesRequested(object sender, GetServiceAddressesEventArgs e)
        {
            if (!(BindingContext is VmMeltedorMain vm))
            {
                return;
            }

            // Both values are read before any field is filled; the first picks the password keypad
            // type and the second sets EnablePasswordRules.
            var getPasswordKeypadParam = vm.GettingPasswordKeypadParam();
            bool isSingleChar = vm.GettingPassworRules();


            e.ServiceBaseAddress = vm.ServiceBaseAddress;
            e.InventoryServiceUrl = vm.InventoryServiceUrl;
            e.ContentServiceUrl = vm.ContentServiceUrl;
            // Null or empty view-model strings are sent as empty strings, so these three fields
            // never carry null.
            e.AccountNumber = string.IsNullOrEmpty(vm.AcctNum) ? string.Empty : vm.AcctNum;
            e.PlayerFName = string.IsNullOrEmpty(vm.PlayerFName) ? string.Empty : vm.PlayerFName;
            e.PlayerLName = string.IsNullOrEmpty(vm.PlayeLName) ? string.Empty : vm.PlayeLName;
            // The default bet amount is computed only when an account number exists; otherwise it
            // is sent empty and SendDefaultBetAmount is not called.
            e.DefaultBetAmount = string.IsNullOrEmpty(vm.AcctNum) ? string.Empty : vm.SendDefaultBetAmount();
            e.EnableContest = vm.EnableContests;
            e.LoginType = vm.LoginTypeValue;
            e.KeypadType = vm.KeypadTypeValue;
            // Password length limits come from application resources, each turned into a string:
            // the NewPassword limits when a new signup is required, otherwise the LoginPassword
            // limits.
            if (SimpleIoc.Default.GetInstance<SettingsService>().IsNewSignupRequired)
            {
                e.PasswordMaxLength = Application.Current.Resources["NewPasswordMaxlimit"].ToString();
                e.PasswordMinLength = Application.Current.Resources["NewPasswordMinlimit"].ToString();
            }
            else
            {
                e.PasswordMaxLength = Application.Current.Resources["LoginPasswordMaxlimit"].ToString();
                e.PasswordMinLength = Application.Current.Resources["LoginPasswordMinlimit"].ToString();
            }
            e.IsEmailVerfied = vm.IsEmailVerfied;
            e.EnablePasswordRules = isSingleChar;
            // A true keypad parameter gives "numeric", and false gives "alphanumeric".
            e.PasswordKeyPadType = getPasswordKeypadParam ? "numeric" : "alphanumeric";
            e.PlayerKycWelcomeViewed = vm.PlayerKycWelcomeViewed;
            e.KYCVerified = vm.KYCVerified;
            e.ConsentUpgradeRequred = vm.ConsentUpgradeRequred;
            e.IsPlayerRegisterdFromCRM = vm.IsPlayerRegisterdFromCRM;
        }

        private async Task<PLEE.Geoloc.PositionOnFileRequiredResponse> WebView_BeforeSellBetRequested()
        {
            if (BindingContext is VmMeltedorMain vm)
            {
                // Passes the view model's pre-sell-bet result through unchanged.
                return await vm.OnBeforeWebSellBet();
            }
            // Returns null when the binding context is not VmMeltedorMain, so callers must handle
            // a null response.
            return null;
        }
    }
}
