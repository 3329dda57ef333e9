/*
 * Code-behind for a compiled-XAML Xamarin.Forms page; it adds no logic of its own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CattleBatchArrivalMultiSelectionPage : ContentPage
    {
        public CattleBatchArrivalMultiSelectionPage()
        {
            // Builds the controls declared in XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
