/*
 * Code-behind for a content page whose compiled XAML is loaded by its constructor, with no added
 * logic.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Styles.iOS
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EstrusHistoryStyles : ContentPage
    {
        public EstrusHistoryStyles()
        {
            InitializeComponent();
        }
    }
}
