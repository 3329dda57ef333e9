using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    /// <summary>
    /// The animal's estrus history, one row per entry.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EstrusHistoryPage : ContentPage
    {
        public EstrusHistoryPage()
        {
            InitializeComponent();
        }
    }
}
