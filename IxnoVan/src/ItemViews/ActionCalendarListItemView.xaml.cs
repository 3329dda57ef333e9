/*
 * Code-behind for a XAML content view that only loads its compiled markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.ItemViews
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ActionCalendarListItemView : ContentView
	{
		public ActionCalendarListItemView()
		{
			// Without this call, none of the XAML-declared child controls are created.
			InitializeComponent();
		}
	}
}
