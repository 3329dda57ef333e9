/*
 * Xamarin.Forms page whose XAML is compiled at build time; the constructor only builds the layout
 * that XAML defines.
 */
using IxnoVan.Localizations;
using IxnoVan.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views.LeavingNotification
{
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class DepartureReasonsEditorView : ContentPage
    {
        public DepartureReasonsEditorView()
        {
            // Builds the page from its XAML, so named elements exist only after this call.
            InitializeComponent();
        }
    }
}
