/*
 * Hosts the action calendar XAML as a shell container and, each time the page appears, asks its
 * binding context to activate itself asynchronously.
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
    public partial class ActionCalendarShellContent : ShellContainerBase
    {
        public ActionCalendarShellContent() : base()
        {
            InitializeComponent();

        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // A binding context that is null or does not implement IActivatableAsync is skipped,
            // so the page still appears without any activation.
            if (BindingContext is IActivatableAsync activatable)
            {
                await activatable.ActivateAsync();
            }
        }
    }
}
