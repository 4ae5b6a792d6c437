/*
 * Resource dictionary whose entries come from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalvaVio
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class Theme : ResourceDictionary
	{
		public Theme ()
		{
			// Populates this dictionary from the XAML markup.
			InitializeComponent ();
		}
	}
}
