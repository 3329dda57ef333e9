/*
 * Code-behind for a list cell compiled from XAML; its whole layout comes from InitializeComponent.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SingleSelectWithDetailViewCell : ViewCell
    {
        public SingleSelectWithDetailViewCell()
        {
            InitializeComponent();
        }
    }
}
