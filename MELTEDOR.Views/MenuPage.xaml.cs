/*
 * Page built from compiled XAML that asks TopSpacer to update its size each time the page is
 * shown.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MELTEDOR.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuPage : ContentPage
    {
        public MenuPage()
        {
            InitializeComponent();

            // Appearing fires on every display, not only once, so the resize also runs when the
            // page is shown again.
            Appearing += (s, e) =>
            {
                TopSpacer.UpdateSize();
            };
        }
    }
}
