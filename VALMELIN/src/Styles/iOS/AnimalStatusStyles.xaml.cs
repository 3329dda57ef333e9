/*
 * Code-behind page whose constructor loads its XAML-declared content through InitializeComponent.
 */
using Xamarin.Forms.Xaml;

namespace VALMELIN.Styles.iOS {
    public partial class AnimalStatusStyles : global::Xamarin.Forms.ContentPage {
        public AnimalStatusStyles() {
            InitializeComponent();
        }
    }
}
