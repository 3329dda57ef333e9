/*
 * Code-behind for a XAML-compiled content page; it adds no logic beyond loading its markup.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CombinedEstrusHistoryPage : ContentPage
    {
        public CombinedEstrusHistoryPage()
        {
            // Named XAML elements stay null until this call builds the page from its markup.
            InitializeComponent () ;
        }
    }
}
