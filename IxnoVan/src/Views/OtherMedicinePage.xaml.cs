using System.Reactive.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    /// <summary>
    /// Logical Block Name: OtherMedicinePage
    /// Description:This class is used to obtain other medicine page
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OtherMedicinePage : ContentPage
    {
        public OtherMedicinePage()
        {
            // Builds the compiled XAML layout; its bindings show nothing until a BindingContext is
            // assigned.
            InitializeComponent();
        }
    }
}
