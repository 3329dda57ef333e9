/*
 * Code-behind for a XAML view on AccompanyingDocumentViewBase that adds only layout loading.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IxnoVan.Localizations;

namespace IxnoVan.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AccompanyingDocument3View : AccompanyingDocumentViewBase
	{
		public AccompanyingDocument3View()
		{
			// Builds the compiled XAML layout; named elements stay null until this call.
			InitializeComponent();
		}
	}
}
