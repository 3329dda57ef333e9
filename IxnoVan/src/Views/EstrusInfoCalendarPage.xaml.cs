/*
 * Xamarin.Forms page whose content comes entirely from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EstrusInfoCalendarPage : ContentPage
    {
        #region Constructors

        public EstrusInfoCalendarPage()
        {
            // Builds the XAML-declared controls; named elements exist only after this call.
            InitializeComponent();
        }

        #endregion
    }
}
