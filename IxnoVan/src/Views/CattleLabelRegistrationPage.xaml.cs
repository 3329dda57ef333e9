/*
 * Code-behind that only loads this page's compiled XAML content.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CattleLabelRegistrationPage : ContentPage
    {
        public CattleLabelRegistrationPage()
        {

            // Named XAML elements stay null until this call builds them.
            InitializeComponent();
        }
    }
}
