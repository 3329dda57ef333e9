/*
 * StackLayout code-behind whose child views come from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.CustomControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CattleInfoHeader : StackLayout
    {
        public CattleInfoHeader()
        {
            // Builds the XAML-declared child views; without this call the layout stays empty.
            InitializeComponent();
        }
    }
}
