/*
 * Code-behind for a ContentPage whose XAML is compiled at build time and loaded on construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Styles.iOS
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ActionCalendarListStyles : ContentPage
	{
        /// <summary>
        /// contructeur
        /// </summary>
        public ActionCalendarListStyles()
		{
			// Builds the page from its XAML; named elements stay null until this runs.
			InitializeComponent();
		}
	}
}
