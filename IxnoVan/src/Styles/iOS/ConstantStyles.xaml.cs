/*
 * Declares a ContentPage that loads its build-time compiled XAML markup by calling
 * InitializeComponent in its constructor.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Styles.iOS
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ConstantStyles : ContentPage
    {
		public ConstantStyles()
		{
            InitializeComponent();
		}
	}
}
