/*
 * Code-behind for a Xamarin.Forms page whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AnimalHistoryPage : ContentPage
    {
        public AnimalHistoryPage()
        {
            // Builds the page's controls from its XAML markup.
            InitializeComponent();
        }
    }
}
