/*
 * Code-behind for a Xamarin.Forms page whose layout comes entirely from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IxnoVan.Localizations;

using VALMELIN.Localizations;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TreatmentFindingLocationsPage : ContentPage
	{
		public TreatmentFindingLocationsPage ()
		{
			// Builds the XAML layout; named elements stay unset until this runs.
			InitializeComponent ();
		}
    }
}
