/*
 * Backs a XAML ContentPage; the constructor's InitializeComponent call builds everything declared
 * in that markup.
 */
using Xamarin.Forms.Xaml;

namespace VALMELIN.Styles.iOS {
    public partial class LeavingNotificationStyles : global::Xamarin.Forms.ContentPage {
        public LeavingNotificationStyles() {
            InitializeComponent();
        }
    }
}
