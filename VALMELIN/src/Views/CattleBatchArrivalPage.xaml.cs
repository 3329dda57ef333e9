/*
 * Code-behind for a content page whose XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using VALMELIN.Localizations;
using VALMELIN.Models;

namespace VALMELIN.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CattleBatchArrivalPage : ContentPage
    {
        public CattleBatchArrivalPage()
        {
            // Creates the page's controls from the compiled XAML during construction.
            InitializeComponent();
        }
    }
}
