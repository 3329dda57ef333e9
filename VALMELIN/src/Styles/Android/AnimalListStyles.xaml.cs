/*
 * Page whose constructor loads its XAML-declared content.
 */
using Xamarin.Forms;

namespace VALMELIN.Styles.Android
{
    public partial class AnimalListStyles : ContentPage
    {
        public AnimalListStyles()
        {
            // Must run before any XAML-declared element is accessed.
            InitializeComponent();
        }
    }
}
