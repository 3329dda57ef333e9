/*
 * Search tab page with no logic of its own. It relies on ShellContainerBase to bind its view model
 * by page name.
 */
using IxnoVan.Localizations;
using Xamarin.Forms;
namespace IxnoVan.AppShell
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public partial class SearchShellContent : ShellContainerBase
    {
        public SearchShellContent()
        {
            InitializeComponent();
        }
    }
}
