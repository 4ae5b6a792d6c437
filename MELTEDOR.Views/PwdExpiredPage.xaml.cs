/*
 * Builds a modal password-expired page, setting app-wide Android pan keyboard mode, turning off
 * the iOS safe area and sizing a pseudo status bar per platform. On appearing it hides the
 * keyboard and focuses the new-password entry. Completing each entry moves focus forward, then
 * drops it after the repeat entry.
 */
using PLEE;
using PLEE.Controls;
using PLEE.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace MELTEDOR.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PwdExpiredPage : ModalPage, IPageLifetime
    {
        public PwdExpiredPage()
        {
            // Any exception during setup is swallowed, leaving the page with whatever was applied
            // before the failure.
            try
            {
                InitializeComponent();
                // This sets the mode on the current Application, so it holds beyond this page.
                Xamarin.Forms.PlatformConfiguration.AndroidSpecific.Application.SetWindowSoftInputModeAdjust(Xamarin.Forms.Application.Current, WindowSoftInputModeAdjust.Pan);
                this.On<Xamarin.Forms.PlatformConfiguration.iOS>().SetUseSafeArea(false);
                // Example: on an iPhone X-class device the header gets 40, on other iOS devices
                // 50, and on other platforms 20.
                if (Device.RuntimePlatform == Device.iOS)
                {
                    bool isIphoneX = DependencyService.Get<IDeviceInfo>().IsIphoneXDevice();
                    updateValuesForHeaderAndFooter(isIphoneX ? 40 : 50, isIphoneX ? 34 : 0);
                }
                else
                {
                    updateValuesForHeaderAndFooter(20, 0);
                }
            }
            catch (System.Exception) { }
        }

        public void updateValuesForHeaderAndFooter(double headerValue, double footerValue)
        {
            // Only the header value is applied, as the pseudo status bar's requested height.
            PseudoStatusBar.HeightRequest = headerValue;
        }


        public void CleanupPage()
        {
            // Clearing the binding context means the page no longer references its view model.
            BindingContext = null;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Force hiding the soft keyboard when opening the password expired page
            DependencyService.Get<IKeyboardHelper>().HideKeyboard();

            // Focus is requested only after the keyboard has been hidden.
            NewPasswordEntry.Focus();
        }

        private void NewPasswordEntry_OnCompleted(object sender, System.EventArgs e)
        {
            RepeatNewPasswordEntry.Focus();
        }

        private void RepeatNewPasswordEntry_OnCompleted(object sender, System.EventArgs e)
        {
            RepeatNewPasswordEntry.Unfocus();
        }
    }
}
