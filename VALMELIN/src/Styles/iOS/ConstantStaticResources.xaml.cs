/*
 * Code-behind page with no logic; the constructor only loads the XAML content through
 * InitializeComponent.
 */
using Xamarin.Forms.Xaml;

namespace VALMELIN.Styles.iOS {
    public partial class ConstantStaticResources : global::Xamarin.Forms.ContentPage {
        public ConstantStaticResources() {
            InitializeComponent();
        }
    }
}
