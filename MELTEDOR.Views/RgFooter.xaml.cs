/*
 * Code-behind for a footer view whose XAML is compiled at build time; it adds no logic beyond
 * loading that markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MELTEDOR.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RgFooter : ContentView
    {
        public RgFooter()
        {
            InitializeComponent();
        }
    }
}
