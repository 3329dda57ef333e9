/*
 * Shell container that loads its compiled XAML in the constructor; unlike the other two
 * containers, it is not excluded from code coverage.
 */
using Taldara.Components;
using IxnoVan.Modularity;
using IxnoVan.ViewModels;
using IxnoVan.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.AppShell
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HerdFertilityShellContent : ShellContainerBase
    {
        public HerdFertilityShellContent() : base()
        {
            InitializeComponent();
        }
    }
}
