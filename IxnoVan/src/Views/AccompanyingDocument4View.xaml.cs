/*
 * Xamarin.Forms page whose XAML is compiled at build time; the code-behind only builds the
 * declared controls.
 */
using IxnoVan.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccompanyingDocument4View : AccompanyingDocumentViewBase
    {
        public AccompanyingDocument4View()
        {
            // Named XAML elements stay null until InitializeComponent has run.
            InitializeComponent();
        }
    }
}
