using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PLEE
{
    /// <summary>
    /// The framework's styles, converters, icons and settings, merged before the brand's theme.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BaseResources : ResourceDictionary
    {
        public BaseResources()
        {
            InitializeComponent();
        }
    }
}
