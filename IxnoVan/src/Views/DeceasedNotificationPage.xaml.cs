/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
namespace IxnoVan.Views
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeceasedNotificationPage : ContentPage
    {       
        public DeceasedNotificationPage()
        {
            // Builds the controls declared in XAML, so it must run before they are used.
            InitializeComponent();     
    }
    }
}
