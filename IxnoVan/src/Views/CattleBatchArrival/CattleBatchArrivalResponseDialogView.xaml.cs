/*
 * Code-behind for a reusable Frame-based view compiled from XAML, with no added behaviour.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views.CattleBatchArrival
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CattleBatchArrivalResponseDialogView : Frame
    {
        public CattleBatchArrivalResponseDialogView()
        {
            // Loads the Frame's XAML-declared content.
            InitializeComponent();
        }
    }
}
