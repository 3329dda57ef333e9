using IxnoVan.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SeldaDexNewLabelEarTagOrderPage : ContentPage
    {
        public SeldaDexNewLabelEarTagOrderPage()
        {
            // Builds the compiled XAML; bindings expect an ISeldaDexNewLabelEarTagOrderViewModel
            // BindingContext.
            InitializeComponent();
        }
    }
}
