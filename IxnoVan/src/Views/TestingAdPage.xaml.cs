/*
 * Code-behind for a Xamarin.Forms content page whose constructor only loads its
 * build-time-compiled XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TestingAdPage : ContentPage
    {
        public TestingAdPage()
        {
            InitializeComponent();
        }
    }
}
