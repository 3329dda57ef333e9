using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    /// <summary>
    /// Registers an estrus of the animal: its date and category, then either the estrus alone or
    /// the estrus with an insemination.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EstrusRegistrationPage : ContentPage
    {
        public EstrusRegistrationPage()
        {
            InitializeComponent();
        }
    }
}
