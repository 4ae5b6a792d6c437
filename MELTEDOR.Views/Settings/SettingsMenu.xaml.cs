/*
 * Code-behind for a settings menu view whose constructor only loads its compiled XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MELTEDOR.Views.Settings
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SettingsMenu : ContentView
	{
		public SettingsMenu()
		{
			InitializeComponent();
		}
	}
}
