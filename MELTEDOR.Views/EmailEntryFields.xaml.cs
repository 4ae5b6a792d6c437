/*
 * Declares a control template whose content comes from its paired, compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MELTEDOR.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EmailEntryFields : ControlTemplate
    {
        public EmailEntryFields()
        {
            // Applies the XAML-defined content to this template.
            InitializeComponent();
        }
    }
}
