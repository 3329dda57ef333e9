/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VALMELIN.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AnimalHistoryPage : ContentPage
    {
        public AnimalHistoryPage()
        {
            InitializeComponent();
        }
    }
}
