/*
 * Declares a popup dialog page whose layout is defined in XAML compiled at build time.
 */
namespace IxnoVan
{
    using global::Rg.Plugins.Popup.Pages;
    using global::Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EnableIpsSuisseFunctionDialogPage : PopupPage {
        public EnableIpsSuisseFunctionDialogPage() {
            // Builds the controls declared in the companion XAML; they don't exist before this
            // call.
            InitializeComponent();
        }
    }
}
