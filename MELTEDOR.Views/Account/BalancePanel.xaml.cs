/*
 * Code-behind for a XAML content view whose markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MELTEDOR.ViewModels;

namespace MELTEDOR.Views.Account
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BalancePanel : ContentView
	{

        public BalancePanel()
		{
			// Builds the controls declared in the paired XAML.
			InitializeComponent ();
		}
	}
}
