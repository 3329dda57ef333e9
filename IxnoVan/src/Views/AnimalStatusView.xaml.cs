/*
 * Code-behind for a Xamarin.Forms page whose layout is declared in XAML.
 */
using Xamarin.Forms;

namespace IxnoVan.Views
{
	public partial class AnimalStatusView : ContentPage
	{
		public AnimalStatusView()
		{
			// Builds the XAML-declared elements; named elements are unset before this runs.
			InitializeComponent();
		}
	}
}
