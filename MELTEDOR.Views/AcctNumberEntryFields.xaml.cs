/*
 * Code-behind for a XAML-defined Xamarin.Forms control template, whose constructor loads its
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MELTEDOR.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AcctNumberEntryFields : Xamarin.Forms.ControlTemplate
	{
        public AcctNumberEntryFields()
		{
			// Builds the template from its XAML.
			InitializeComponent ();
		}
	}
}
