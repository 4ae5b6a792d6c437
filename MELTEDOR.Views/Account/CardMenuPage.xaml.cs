/*
 * Keeps a bound VmMeltedorMain's IsCardMenuPageActive flag in step with this page. The flag is set
 * true once such a view model is bound and on each appearance, and false when the page disappears.
 * Any other binding context is ignored.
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
	public partial class CardMenuPage :ContentPage
	{
        /// <summary>
        /// Initializes a new instance of the <see cref="T:MELTEDOR.Views.Account.CardMenuPage"/> class.
        /// </summary>
        public CardMenuPage()
		{
			InitializeComponent();
            // Subscribing here lets the flag be raised as soon as the view model is bound, before
            // the page has appeared.
            BindingContextChanged += Page_BindingContextChanged;
		}

        private void  Page_BindingContextChanged(object sender, EventArgs e)
        {
           if(BindingContext is VmMeltedorMain vm)
            {
                vm.IsCardMenuPageActive = true;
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
                // The view model's OnAppearing runs before the flag is set here.
                vm.OnAppearing();
                vm.IsCardMenuPageActive = true;
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            if (BindingContext is VmMeltedorMain vm)
            {
                vm.IsCardMenuPageActive = false;
            }
        }
    }
}
