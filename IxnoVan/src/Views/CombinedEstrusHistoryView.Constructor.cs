using System.Diagnostics.CodeAnalysis;

using IxnoVan.Localizations;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views;



[XamlCompilation(XamlCompilationOptions.Compile)]
[ExcludeFromCodeCoverage]
public partial class CombinedEstrusHistoryView : ContentView
{
    /// <summary>
    /// Markup must be loaded here; without InitializeComponent the view shows nothing.
    /// </summary>
    public CombinedEstrusHistoryView()
    {
        // Builds the child elements defined in the compiled markup.
        this.InitializeComponent();
    }
}
