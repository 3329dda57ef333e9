/*
 * Defines a ContentPage whose constructor builds its XAML markup, compiled at build time, through
 * InitializeComponent.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Styles.iOS
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CommonStyles : ContentPage
    {
		public CommonStyles()
		{
            InitializeComponent();
		}
    }
}
