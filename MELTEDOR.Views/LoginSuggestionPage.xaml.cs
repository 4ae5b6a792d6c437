/*
 * Xamarin.Forms view whose content comes entirely from its XAML markup, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MELTEDOR.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginSuggestionPage : ContentView
    {
        public LoginSuggestionPage()
        {
            // Creates the elements declared in the paired XAML.
            InitializeComponent();
        }
    }
}
