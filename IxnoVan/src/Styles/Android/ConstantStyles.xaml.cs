/*
 * Code-behind for a Xamarin.Forms content page; the constructor loads its XAML markup.
 */
using Xamarin.Forms;

namespace IxnoVan.Styles.Android
{
	public partial class ConstantStyles : ContentPage
	{
		public ConstantStyles ()
		{
			InitializeComponent ();
		}
	}
}
