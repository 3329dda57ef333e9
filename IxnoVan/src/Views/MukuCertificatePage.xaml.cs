using IxnoVan.Localizations;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    public partial class MukuCertificatePage : ContentPage
	{
    }
}
