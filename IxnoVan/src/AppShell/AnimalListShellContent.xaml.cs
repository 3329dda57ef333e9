/*
 * Shell container whose constructor only loads its compiled XAML; unlike the action calendar
 * container, it does not activate its binding context when the page appears.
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
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public partial class AnimalListShellContent : ShellContainerBase
    {
        public AnimalListShellContent() : base()
        {
            InitializeComponent();
        }
    }
}
