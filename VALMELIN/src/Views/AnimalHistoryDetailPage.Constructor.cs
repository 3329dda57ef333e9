using Xamarin.Forms;

namespace VALMELIN.Views
{
    public partial class AnimalHistoryDetailPage : ContentPage
    {
        /// <summary>
        /// No BindingContext is set here, so every binding stays empty until one is assigned.
        /// </summary>
        public AnimalHistoryDetailPage()
        {
            InitializeComponent();
        }
    }
}
