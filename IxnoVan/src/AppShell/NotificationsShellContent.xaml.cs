/*
 * Notifications tab page with no logic of its own. It relies on ShellContainerBase to bind its
 * view model by page name.
 */
using Xamarin.Forms;
namespace IxnoVan.AppShell
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
        public partial class NotificationsShellContent : ShellContainerBase
    {
        public NotificationsShellContent()
        {
            InitializeComponent();
        }
    }
}
