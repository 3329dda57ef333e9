/*
 * Code-behind for a content page whose XAML markup is parsed at run time.
 */
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;


using VALMELIN;
using VALMELIN.Localizations;



namespace VALMELIN.Views
{
    [XamlCompilation(XamlCompilationOptions.Skip)]
    public partial class BirthNotificationView : ContentPage
    {
        public BirthNotificationView()
        {
            // Builds the controls from that XAML; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
