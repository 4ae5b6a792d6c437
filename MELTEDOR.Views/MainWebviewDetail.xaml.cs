using System;
using Xamarin.Forms;
using PLEE.ViewModels;
using PLEE.Controls;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using MELTEDOR.ViewModels;

namespace MELTEDOR.Views
{
	public partial class MainWebviewDetail : ContentPage, IPageLifetime
    {
		public MainWebviewDetail()
		{
			InitializeComponent();

            // The safe area is turned off so the page draws under the status bar, and
            // PseudoStatusBar fills that strip instead.
            this.On<iOS>().SetUseSafeArea(false);

            if (Device.RuntimePlatform == Device.iOS)
			{
                // The header is 30 on iPhone X devices and 20 on others.
                double deviceHeaderHeight = (DependencyService.Get<IDeviceInfo>().IsIphoneXDevice() ? 30 : 20);
                double deviceFooterHeight = (DependencyService.Get<IDeviceInfo>().IsIphoneXDevice() ? 34 : 0);

                updateValuesForHeaderAndFooter(deviceHeaderHeight, deviceFooterHeight);
			}
			else
			{
				// Other platforms draw no strip, so its height is 0.
				updateValuesForHeaderAndFooter(0.00, 0.00);
			}

			this.BindingContextChanged += Page_BindingContextChanged;

			WebView.Navigating += WebView_Navigating;
			WebView.Navigated += WebView_Navigated;

            // Resize makes the window shrink when the keyboard opens, so the keyboard does not
            // cover the web view.
            Xamarin.Forms.PlatformConfiguration.AndroidSpecific.Application.SetWindowSoftInputModeAdjust(Xamarin.Forms.Application.Current, WindowSoftInputModeAdjust.Resize);
		}

		/// <summary>
		/// This is specifically to cleanup the binding on this pages BindingContext during popups while a webview is loaded
		/// Without this bindings remain active and cause memory leaks as no reference to this page or bindings can be removed due to the "setBindingContext" not being here (it was in the parent popup view previously no the webview)
		/// </summary>
		public void CleanupPage()
		{
			this.BindingContextChanged -= Page_BindingContextChanged;
			WebView.Navigated -= WebView_Navigated;
			if (_workflow != null)
				_workflow.NavigateRequested -= Vm_NavigateRequested;

			// Handlers are removed first, so clearing the context here does not fire
			// Page_BindingContextChanged again.
			BindingContext = null;
		}

        public void updateValuesForHeaderAndFooter(double headerValue, double footerValue)
		{
			PseudoStatusBar.HeightRequest = headerValue;
		}

		VmMeltedorMainWebDetailWorkflow _workflow;

		private void Page_BindingContextChanged(object sender, EventArgs e)
		{
			var bindingContext = this.BindingContext as VmMeltedorMainWebDetailWorkflow;
			// The view model bound before is let go, so each one is subscribed once and none keeps
			// this page alive.
			if (_workflow != null)
				_workflow.NavigateRequested -= Vm_NavigateRequested;
			_workflow = bindingContext;
			if (bindingContext != null)
			{
				bindingContext.NavigateRequested += Vm_NavigateRequested;
			}
		}

		private void Vm_NavigateRequested(object sender, string args)
		{
			WebView.Source = args;
		}

		private async void WebView_Navigating(object sender, WebNavigatingEventArgs e)
		{
			var vm = this.BindingContext as VmMeltedorMainWebDetailWorkflow;
			if(vm != null)
			{
				// The view model decides each navigation: when it returns false, the navigation is
				// cancelled. The web view reads Cancel when this handler returns, so a check still
				// running holds the navigation, and an allowed one is loaded again when it ends.
				var check = vm.OnNavigating(e);
				e.Cancel = !check.IsCompleted;
				bool result = await check;
				if (e.Cancel && result)
					WebView.Source = e.Url;
				e.Cancel = !result;
			}
		}

		private void WebView_Navigated(object sender, WebNavigatedEventArgs e)
		{
			var vm = this.BindingContext as VmMeltedorMainWebDetailWorkflow;
			if(vm != null)
			{
				vm.OnNavigated(e);
			}
		}

		protected override bool OnBackButtonPressed()
        {           
            // Back steps through the web history first, then cancels the flow, and only then falls
            // back to the default behaviour.
            if (WebView.CanGoBack)
            {
                WebView.GoBack();
                return true;
            }

            var vm = this.BindingContext as ICancelable;
            if(vm != null)
            {
                vm.Cancel();
                return true;
            }

            return base.OnBackButtonPressed();
		}

	}
}
