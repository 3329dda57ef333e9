/*
 * Code-behind for a XAML-compiled page that builds its declared controls and supplies a list
 * selection handler with an empty body.
 */
using IxnoVan.Localizations;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DiagnostiicLocalNotifListPage : ContentPage
	{
		public DiagnostiicLocalNotifListPage()
		{
			// Must run first so the controls declared in XAML exist before any code uses them.
			InitializeComponent();
		}

		private void DiagnosticLocalNotifListView_OnItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
		}
	}
}
