/*
 * Hosts a web-based workflow in a WebView, driven by a VmMeltedorWebWorkflowBase binding context.
 * Assigning that context loads the view model's initial address, and each navigation is passed to
 * the view model, which decides whether it proceeds and is told when it has finished. The
 * constructor switches the app-wide Android keyboard mode to resize and hooks the events.
 * CleanupPage undoes both and clears the context, so it should be called when the page is done.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MELTEDOR.ViewModels;
using PLEE.ViewModels;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;

namespace MELTEDOR.Views.Workflow
{   
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WebWorkflowPage : ContentPage, IPageLifetime
	{	
		public WebWorkflowPage()
		{
			InitializeComponent();

			// The pseudo status bar uses the iOS top safe-area inset, falling back to 20 when that
			// inset is 0 and on other platforms.
			if (Device.RuntimePlatform == Device.iOS)
			{
				var safeAreaInsets = PLEE.App.SafeAreaInsets;
				if (safeAreaInsets.Top == 0)
				{
					PseudoStatusBar.HeightRequest = 20;
				}
				else
				{
					PseudoStatusBar.HeightRequest = safeAreaInsets.Top;
				}
			}
			else
			{
				PseudoStatusBar.HeightRequest = 20;
			}

			BindingContextChanged += Page_BindingContextChanged;

			WebView.Navigating += WebView_Navigating;
			WebView.Navigated += WebView_Navigated;

			Xamarin.Forms.PlatformConfiguration.AndroidSpecific.Application.SetWindowSoftInputModeAdjust(Xamarin.Forms.Application.Current, WindowSoftInputModeAdjust.Resize);
		}

		public void CleanupPage()
		{
			Xamarin.Forms.PlatformConfiguration.AndroidSpecific.Application.SetWindowSoftInputModeAdjust(Xamarin.Forms.Application.Current, WindowSoftInputModeAdjust.Pan);

			BindingContextChanged -= Page_BindingContextChanged;

			WebView.Navigating -= WebView_Navigating;
			WebView.Navigated -= WebView_Navigated;

			this.BindingContext = null;
		}

        private void Page_BindingContextChanged(object sender, EventArgs e)
        {
            if (this.BindingContext is VmMeltedorWebWorkflowBase vm)
            {
                WebView.Source = vm.InitialUri;
            }
        }

        private async void WebView_Navigating(object sender, WebNavigatingEventArgs e)
        {
            if (this.BindingContext is VmMeltedorWebWorkflowBase vm)
            {
                // Navigating is not awaited by the browser, which reads Cancel when this handler
                // returns: a check still running holds the navigation, and an allowed one is
                // loaded again when it ends.
                var check = vm.OnNavigating(e);
                e.Cancel = !check.IsCompleted;
                var shouldLoad = await check;
                if (e.Cancel && shouldLoad)
                    WebView.Source = e.Url;
                // This is the value the browser reads only when the check finished synchronously;
                // for example, a synchronous false result gives Cancel = true and blocks the load.
                e.Cancel = !shouldLoad;
            }
        }

        private async void WebView_Navigated(object sender, WebNavigatedEventArgs e)
        {
            if (this.BindingContext is VmMeltedorWebWorkflowBase vm)
            {
                vm.OnNavigated(e);
            }
        }

		protected override bool OnBackButtonPressed()
		{
			// A cancelable view model handles back itself, and returning true stops the default
			// back navigation.
			if(this.BindingContext is ICancelable canceler)
            {
				canceler.Cancel();
				return true;
            }
			else
            {
				return base.OnBackButtonPressed();
            }
		}
	}
}
