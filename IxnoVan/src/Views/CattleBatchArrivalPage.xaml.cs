using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    /// <summary>
    /// Cattle batch arrival notification: the page that hosts CattleBatchArrivalView, as
    /// VALMELIN's CattleBatchArrivalPage hosts its own.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CattleBatchArrivalPage : ContentPage
    {
        public CattleBatchArrivalPage()
        {
            InitializeComponent();
        }
    }
}
