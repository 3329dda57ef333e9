/*
 * A Xamarin.Forms page whose layout comes from XAML compiled at build time, with no code-behind
 * logic.
 */
#pragma warning disable RCS1213 // Remove unused member declaration.
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OffspringListPage : ContentPage
    {
        public OffspringListPage()
        {
            // Creates the XAML-declared controls, so it must run before any named element is used.
            InitializeComponent();
        }
    }
}
#pragma warning restore RCS1213 // Remove unused member declaration.
