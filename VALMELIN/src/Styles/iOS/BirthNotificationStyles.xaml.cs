/*
 * Code-behind for a ContentPage whose content comes entirely from its XAML, loaded by
 * InitializeComponent.
 */
using Xamarin.Forms.Xaml;

namespace VALMELIN.Styles.iOS {
    public partial class BirthNotificationStyles : global::Xamarin.Forms.ContentPage {
        public BirthNotificationStyles() {
            InitializeComponent();
        }
    }
}
