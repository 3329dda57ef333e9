/*
 * Builds the menu page from its XAML and exposes its scroll view and stack layout as read-only
 * properties.
 */
using Xamarin.Forms;

namespace Taldara.Components.XamarinForms
{
    public partial class MenuPage : ContentPage
    {
        public MenuPage()
        {
            this.InitializeComponent();
            var iconFontFamilyResource = Application.Current.Resources["f"];
        }

        public ScrollView ScrollView => _scrollView;
        public StackLayout StackLayout => _stackLayout;
    }
}
