/*
 * Code-behind for a compiled XAML content view that adds no logic.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VALMELIN.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CattleBatchArrivalView : ContentView
	{
		public CattleBatchArrivalView()
		{
			// Creates the controls declared in the paired XAML markup.
			InitializeComponent();
		}
	}
}
