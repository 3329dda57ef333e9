/*
 * Code-behind for a XAML-compiled content page; it adds no behaviour beyond loading its markup.
 */
using IxnoVan.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views.CattleBatchArrival
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CattleBatchArrivalResponseDialogPage : ContentPage
    {
        public CattleBatchArrivalResponseDialogPage()
        {
            // Builds the controls declared in the matching XAML, so it must run before they are
            // used.
            InitializeComponent();
        }
    }
}
