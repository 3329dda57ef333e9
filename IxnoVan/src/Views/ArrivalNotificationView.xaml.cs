/*
 * Xamarin.Forms page whose layout comes from its XAML, compiled at build time; the code adds no
 * behaviour.
 */
using IxnoVan.CustomControls;
using IxnoVan.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ArrivalNotificationView : ContentPage
    {
        public ArrivalNotificationView()
        {
            // Builds the controls declared in the XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
