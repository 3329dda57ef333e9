/*
 * Code-behind for a Xamarin.Forms page whose content is defined in XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SCLeavingNotificationPage : ContentPage
    {
        public SCLeavingNotificationPage()
        {
            // Builds the XAML content; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
