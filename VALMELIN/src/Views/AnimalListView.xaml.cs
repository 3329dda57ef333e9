using Xamarin.Forms;
using VALMELIN.ViewModels;

namespace VALMELIN.Views
{
    /// <summary>
    /// The animals of the selected VALMELIN number; a tapped animal opens its details.
    /// </summary>
    public partial class AnimalListView : ContentPage
    {
        public AnimalListView()
        {
            InitializeComponent();
        }

        void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (BindingContext is AnimalListViewModel viewModel && e.Item is AnimalListItemViewModel item)
            {
                viewModel.ItemSelectedCommand.Execute(item);
            }
        }
    }
}
