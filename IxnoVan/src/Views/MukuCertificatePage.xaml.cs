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
			// Must run first, because it creates the controls declared in the page's XAML.
			InitializeComponent ();
        }
    }
}
