using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    #region Documentation
    /// <summary>
    /// Page présentant la notification d'abattage à la ferme
    /// </summary>
    #endregion
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class YardSlaughterPage : ContentPage
    {
        #region Constructeur(s)

        /// <summary>
        /// Constructeur d'instance
        /// </summary>
        public YardSlaughterPage()
        {
            // Loads the XAML; DefaultPageStyle must already be in application resources, or
            // loading this page throws.
            InitializeComponent();
        }

        #endregion
    }
}
