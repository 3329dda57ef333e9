/*
 * A Xamarin.Forms page whose content comes entirely from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VALMELIN.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeceasedNotificationPage : ContentPage
	{
		public DeceasedNotificationPage ()
		{
			// Builds the XAML-declared controls; named elements stay null until this runs.
			InitializeComponent ();
	    }
    }
}
