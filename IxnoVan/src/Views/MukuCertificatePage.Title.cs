/*
 * Builds the page from its compiled XAML, then sets the page title from a localized resource
 * string.
 */
using IxnoVan.Localizations;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MukuCertificatePage : ContentPage
	{
		public MukuCertificatePage ()
		{
			InitializeComponent ();

            // Assigned after InitializeComponent, so it replaces any title the XAML sets.
            Title = Localized.titleMukuCertificatePage;
        }
    }
}
