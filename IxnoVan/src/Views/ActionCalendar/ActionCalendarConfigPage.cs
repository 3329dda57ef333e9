/*
 * Xamarin.Forms page whose content comes from XAML compiled at build time and loaded on
 * construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views.ActionCalendar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ActionCalendarConfigPage : ContentPage
    {
        public ActionCalendarConfigPage()
        {
            // Builds the XAML-declared controls.
            InitializeComponent();
        }
    }
}
