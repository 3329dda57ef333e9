using Xamarin.Forms;

namespace IxnoVan.Droid.Styles
{
    /// <summary>
    /// Resource dictionary that StyleManager adds to the application resources: the Resources of
    /// this page, built by InitializeComponent.
    /// </summary>
    public partial class Constants : ContentPage
    {
        public Constants()
        {
            InitializeComponent();
        }
    }
}
