/*
 * Xamarin.Forms content page implementing ITreatmentFromFavoritesPage; its layout comes from
 * compiled XAML, and its constructor only loads that layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TreatmentFromFavoritesPage : ContentPage, ITreatmentFromFavoritesPage
    {
		//************************************************************ 
		#region INITIALIZATION
		public TreatmentFromFavoritesPage()
        {
            // Builds the XAML-declared controls, which must exist before any named element is
            // used.
            InitializeComponent();
        }
        #endregion
    }
}
