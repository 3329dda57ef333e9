/*
 * Popup page with no code-behind logic; it only loads its compiled XAML layout.
 */
using IxnoVan.Localizations;
using Xamarin.Forms;
namespace IxnoVan.AppShell
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class OfflineLockPage : Rg.Plugins.Popup.Pages.PopupPage
    {
        public OfflineLockPage()
        {
            InitializeComponent();
        }
    }
}
