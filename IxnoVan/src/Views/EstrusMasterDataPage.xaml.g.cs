using Xamarin.Forms;

namespace IxnoVan.Views {
    
    public partial class EstrusMasterDataPage : ContentPage {
        
        public EstrusMasterDataPage() {
            this.InitializeComponent();
        }
    }
}
