/*
 * Code-behind for a content view whose layout comes from XAML compiled at build time and loaded on
 * construction.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SCNotificationTypesView : ContentView
    {
        public SCNotificationTypesView()
        {
            // Builds the XAML-defined child elements, so this call must come before any code that
            // uses them.
            InitializeComponent();
        }
    }
}
