/*
 * Backs a XAML-defined ContentPage; constructing it only runs InitializeComponent to build the
 * markup.
 */
using Xamarin.Forms.Xaml;

namespace VALMELIN.Styles.iOS {
    public partial class ArrivalNotificationStyles : global::Xamarin.Forms.ContentPage {
        public ArrivalNotificationStyles() {
            InitializeComponent();
        }
    }
}
