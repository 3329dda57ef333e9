/*
 * Code-behind for a Xamarin.Forms content view whose layout is declared in compiled XAML.
 */
using System.Runtime.CompilerServices;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IxnoVan.Common;

namespace IxnoVan.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class CattleDetailView : ContentView
{
    public CattleDetailView()
    {
        // Builds the XAML-declared elements; named elements stay null until this call runs.
        InitializeComponent();
    }
}
