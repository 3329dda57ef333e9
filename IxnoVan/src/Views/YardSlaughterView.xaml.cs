/*
 * Code-behind for a content view whose XAML layout is compiled at build time.
 */
using IxnoVan.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class YardSlaughterView : ContentView
    {
        public YardSlaughterView()
        {
            // Builds the elements declared in the XAML; they don't exist before this call.
            InitializeComponent();
        }
    }
}
