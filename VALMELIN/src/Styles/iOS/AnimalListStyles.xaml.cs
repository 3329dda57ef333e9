/*
 * Code-behind for a Xamarin.Forms page whose content is defined in compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VALMELIN.Styles.iOS
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AnimalListStyles : ContentPage
    {
        public AnimalListStyles()
        {
            // Builds the XAML-defined elements, so it must run before any code uses them.
            InitializeComponent();
        }
    }
}
