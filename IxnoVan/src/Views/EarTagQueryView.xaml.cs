using Xamarin.Forms;

namespace IxnoVan.Views
{
    /// <summary>
    /// The ear tag query of the search tab and of EarTagQueryPage: scan or type an ear tag, then
    /// ask for the animal's history or status.
    /// </summary>
    public partial class EarTagQueryView : ContentView
    {
        public EarTagQueryView()
        {
            InitializeComponent();
        }
    }
}
