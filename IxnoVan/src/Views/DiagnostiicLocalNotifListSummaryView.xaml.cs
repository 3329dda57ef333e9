/*
 * Code-behind for a reusable XAML view; its layout and any bindings come from its markup, compiled
 * at build time.
 */
using IxnoVan.Localizations;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DiagnostiicLocalNotifListSummaryView : ContentView
    {
        public DiagnostiicLocalNotifListSummaryView()
        {
            InitializeComponent();
        }
    }
}
