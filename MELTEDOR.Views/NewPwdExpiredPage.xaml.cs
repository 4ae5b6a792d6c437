/*
 * Shows a modal page with an email entry and a password entry, and slides its centered layout up
 * while either entry has focus. The constructor sets the keyboard and safe-area platform options
 * and sizes a status-bar spacer. OnAppearing attaches the focus handlers and OnDisappearing
 * detaches them, and both hide the keyboard. CleanupPage drops the binding context.
 */
using MELTEDOR.ViewModels;
using PLEE;
using PLEE.Controls;
using PLEE.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace MELTEDOR.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewPwdExpiredPage : ModalPage, IPageLifetime
    {
        public NewPwdExpiredPage()
        {
            InitializeComponent();
            Xamarin.Forms.Application.Current.On<Xamarin.Forms.PlatformConfiguration.Android>().UseWindowSoftInputModeAdjust(WindowSoftInputModeAdjust.Pan);
            this.On<Xamarin.Forms.PlatformConfiguration.iOS>().SetUseSafeArea(false);
            if (Device.RuntimePlatform == Device.iOS)
            {
                // On iOS the spacer is 30 high on devices the helper reports as iPhone X, and 20
                // otherwise, so an older iPhone gets 20.
                updateValuesForHeaderAndFooter(DependencyService.Get<IDeviceInfo>().IsIphoneXDevice() ? 30 : 20, DependencyService.Get<IDeviceInfo>().IsIphoneXDevice() ? 30 : 0);
            }

            else
            {
                // Other platforms get no spacer height.
                updateValuesForHeaderAndFooter(0, 0);
            }

            EmailEntry.NextView = PasswordEntry;
            EmailEntry.ReturnButton = ReturnButtonType.Done;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Handlers are added on each appearance and removed in OnDisappearing; without that
            // pairing a page shown twice would run each handler twice per focus change.
            EmailEntry.Focused += InputFocused;
            PasswordEntry.Focused += InputFocused;
            EmailEntry.Unfocused += InputUnfocused;
            PasswordEntry.Unfocused += InputUnfocused;

            DependencyService.Get<IKeyboardHelper>().HideKeyboard();
        }

        void InputFocused(object sender, EventArgs args)
        {
            // The soft input mode is an application-wide setting, so it is set again at each focus
            // rather than relying on the constructor's call.
            Xamarin.Forms.Application.Current.On<Xamarin.Forms.PlatformConfiguration.Android>().UseWindowSoftInputModeAdjust(WindowSoftInputModeAdjust.Pan);
            Device.BeginInvokeOnMainThread(async () =>
            {
                // Moves the layout 200 units up over 50 ms, and InputUnfocused moves it back to 0.
                await CenteredStackLayout.TranslateTo(0, -200, 50);
            });
        }

        void InputUnfocused(object sender, EventArgs args)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                await CenteredStackLayout.TranslateTo(0, 0, 50);
            });
        }

        public void updateValuesForHeaderAndFooter(double headerValue, double footerValue)
        {
            PseudoStatusBar.HeightRequest = headerValue;
        }

        public void CleanupPage()
        {
            // Clearing the binding context detaches the page from its view model.
            BindingContext = null;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            EmailEntry.Focused -= InputFocused;
            PasswordEntry.Focused -= InputFocused;
            EmailEntry.Unfocused -= InputUnfocused;
            PasswordEntry.Unfocused -= InputUnfocused;

            DependencyService.Get<IKeyboardHelper>().HideKeyboard();
        }
    }
}
