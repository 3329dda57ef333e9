using IxnoVan.App;
using IxnoVan.Localizations;
using IxnoVan.Presenters;
using IxnoVan.Views.Controls;
using IxnoVan.Views.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserProfilePage : ContentPage, IUserProfilePage
    {
        /// <summary>
        /// Parameterless constructor builds the page's control tree, including the membership item
        /// template declared in XAML.
        /// </summary>
        public UserProfilePage()
        {
            // Loads the compiled XAML; until it runs, named elements such as InseminatorLabel stay
            // null.
            InitializeComponent();

        }
    }
}
