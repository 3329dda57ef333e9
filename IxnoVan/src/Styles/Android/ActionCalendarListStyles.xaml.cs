/*
 * Code-behind for a content page whose XAML markup is compiled at build time and loaded on
 * construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Styles.Android
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ActionCalendarListStyles : ContentPage
    {
        public ActionCalendarListStyles()
        {
            InitializeComponent();
        }
    }
}
