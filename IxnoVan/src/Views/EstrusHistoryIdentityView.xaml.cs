/*
 * Code-behind for a Xamarin.Forms content view whose layout is declared in XAML.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	[ExcludeFromCodeCoverage]
	public partial class EstrusHistoryIdentityView : ContentView
	{
		public EstrusHistoryIdentityView ()
		{
			// Builds the controls declared in the matching XAML; without it the view stays empty.
			InitializeComponent ();
            
        }

	}
}
