/*
 * Page whose layout lives in compiled XAML, built on the shared accompanying-document base view.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccompanyingDocument1View : AccompanyingDocumentViewBase
    {
        public AccompanyingDocument1View()
        {
            // Loads the XAML-declared controls; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
