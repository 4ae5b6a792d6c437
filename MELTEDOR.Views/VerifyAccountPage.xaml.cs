/*
 * Reusable Xamarin.Forms content view whose layout comes from its compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MELTEDOR.Views {
	[XamlCompilationAttribute(XamlCompilationOptions.Compile)]
	public partial class VerifyAccountPage: ContentView {
		public VerifyAccountPage () {
			// Builds the XAML-declared controls; without this call the view stays empty.
			InitializeComponent ();
		}
	}
}
