using Xamarin.Forms;

namespace VALMELIN.Views
{
    /// <summary>
    /// The ear-tag scanning view
    /// </summary>
    public partial class EarTagQueryView : ContentPage
    {
        public EarTagQueryView()
        {
            // Builds the XAML tree; scanner and _rootLayout stay null until then.
            InitializeComponent();
        }
    }
}
