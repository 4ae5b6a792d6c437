/*
 * Tracks whether the withdrawal menu is showing through a bound VmMeltedorMain's
 * IsWithdrawMenuPageActive flag. The flag is set true when such a view model is bound and on each
 * appearance, and false when the page disappears. Other binding contexts are ignored.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PLEE.Services;
using MELTEDOR.ViewModels;
using PLEE.ViewModels;
using System.ComponentModel;

namespace MELTEDOR.Views.Account
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    [DesignTimeVisible(false)]
    public partial class WithdrawalMenuPage : ContentPage
	{
        /// <summary>
        /// Initializes a new instance of the <see cref="T:MELTEDOR.Views.Account.WithdrawalMenuPage"/> class.
        /// </summary>
        public WithdrawalMenuPage()
        {
            InitializeComponent();
            BindingContextChanged += Page_BindingContextChanged;
        }

        private void Page_BindingContextChanged(object sender, EventArgs e)
        {
            if (BindingContext is VmMeltedorMain vm)
            {
                vm.IsWithdrawMenuPageActive = true;
            }
        }

        /// <summary>
        /// Raises the appearing event.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (BindingContext is VmMeltedorMain vm)
            {
                // The flag is set before the view model's OnAppearing runs, so that call already
                // sees it true; the card menu page uses the reverse order.
                vm.IsWithdrawMenuPageActive = true;
                vm.OnAppearing();
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            if (BindingContext is VmMeltedorMain vm)
            {
                // Without this reset the flag would stay true after the page is hidden.
                vm.IsWithdrawMenuPageActive = false;
            }
        }
    }
}
