/*
 * Code-behind for a XAML page; its constructor only builds the controls declared in its markup.
 */
using IxnoVan.Localizations;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    public partial class DryOffRegistrationPage : ContentPage
    {
        public DryOffRegistrationPage()
        {
            InitializeComponent();
        }
    }
}
