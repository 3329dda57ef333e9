/*
 * Code-behind for a Xamarin.Forms page whose XAML markup the constructor loads.
 */
using Xamarin.Forms;

namespace VALMELIN.Styles.Android {
    public partial class AnimalDetailStyles : ContentPage {
        
        public AnimalDetailStyles() {
            // Builds the elements declared in the XAML before the page is used.
            this.InitializeComponent();
        }
    }
}
