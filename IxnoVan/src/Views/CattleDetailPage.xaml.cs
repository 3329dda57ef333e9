/*
 * Code-behind that only loads its XAML-defined content through InitializeComponent and adds no
 * logic.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    public partial class CattleDetailPage : ContentPage
    {
        public CattleDetailPage()
        {
            InitializeComponent();
        }
    }
}
