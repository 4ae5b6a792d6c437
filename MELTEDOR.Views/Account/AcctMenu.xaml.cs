/*
 * Code-behind for a content view whose layout is compiled from its XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MELTEDOR.Views.Account
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AcctMenu : ContentView
	{
        #region Constructors

        public AcctMenu()
		{
			// Builds the XAML-declared content, so named elements exist only after this call.
			InitializeComponent();
        }
        #endregion
    }
}
