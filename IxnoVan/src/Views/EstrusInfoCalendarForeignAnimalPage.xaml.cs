/*
 * A Xamarin.Forms content page whose layout comes from its XAML file, compiled at build time.
 */
using IxnoVan.Localizations;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EstrusInfoCalendarForeignAnimalPage : ContentPage
    {
        public EstrusInfoCalendarForeignAnimalPage()
        {
            // Builds the XAML-declared controls; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
