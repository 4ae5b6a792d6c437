using System;
using PLEE;
using PLEE.Controls;
using PLEE.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Frame = Xamarin.Forms.Frame;
using Page = Xamarin.Forms.Page;
using AndroidApplication = Xamarin.Forms.PlatformConfiguration.AndroidSpecific.Application;
using iOSPage = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page;

namespace MELTEDOR.Views
{
	public partial class LoginPage : ModalPage, IPageLifetime
	{
        
        /// <summary>
        /// Инициализирует новый экземпляр класса
        /// </summary>
        public LoginPage()
        {
            // Builds the XAML tree first; PseudoStatusBar, FooterBar, UserNameEntry and
            // PasswordEntry are null until this runs.
            InitializeComponent();
            // Pan shifts the whole window up when the keyboard opens instead of resizing it, so
            // the bars keep their set heights.
            AndroidApplication.SetWindowSoftInputModeAdjust(Xamarin.Forms.Application.Current, WindowSoftInputModeAdjust.Pan);
            // Safe area is off, so the page draws under the status bar and notch; the two bars
            // supply that padding by hand.
            iOSPage.SetUseSafeArea(On<Xamarin.Forms.PlatformConfiguration.iOS>(), false);

            if (Device.RuntimePlatform == Device.iOS)
            { 
                // iPhone X class devices get 30 top and 30 bottom; other iPhones get 20 top and no
                // footer.
                updateValuesForHeaderAndFooter( DependencyService.Get<IDeviceInfo>().IsIphoneXDevice() ? 30 : 20, DependencyService.Get<IDeviceInfo>().IsIphoneXDevice() ? 30 : 0);
            }
            else
            { 
                updateValuesForHeaderAndFooter(0, 0);
            }
            // The user-name and password entries come from AcctNumberEntryFields or
            // EmailEntryFields, which set NextView and the return key themselves.
        }

        /// <summary>
        /// Обновляет значения Высоты для шапки и подвала
        /// </summary>
        public void updateValuesForHeaderAndFooter(double headerValue, double footerValue)
        {
            PseudoStatusBar.HeightRequest = headerValue;
            FooterBar.HeightRequest = footerValue;
        }

        /// <inheritdoc />
		public new void CleanupPage()
		{
			// Pan from the constructor is app-wide, so the app's Resize comes back with this page gone.
			AndroidApplication.SetWindowSoftInputModeAdjust(Xamarin.Forms.Application.Current, WindowSoftInputModeAdjust.Resize);
			BindingContext = null;
		}

		private void UserNameEntry_OnCompleted(object sender, EventArgs e)
		{
		}

		private void PasswordEntry_OnCompleted(object sender, EventArgs e)
		{
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			// Runs on every disappearance, not only close, so the keyboard never stays open over
			// the next page.
			DependencyService.Get<IKeyboardHelper>().HideKeyboard();
		}
	}
}
