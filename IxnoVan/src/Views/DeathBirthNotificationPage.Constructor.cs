/*
 * Constructs the page and loads its XAML-defined layout, which is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Taldara.CustomControls;
using Taldara.Components.XamarinForms.Utilities;
using IxnoVan.CustomControls;
using VALMELIN.Converters;

namespace IxnoVan.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DeathBirthNotificationPage : ContentPage
	{
		public DeathBirthNotificationPage()
		{
			// Builds the visual tree and assigns named XAML elements; they stay null until this
			// runs.
			InitializeComponent();
		}
	}
}
