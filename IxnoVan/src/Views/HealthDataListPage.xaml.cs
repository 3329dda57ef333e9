/*
 * Code-behind for a list page that hands each selected list item to its binding context when that
 * context implements ISelectableHealthDataItem.
 */
using IxnoVan.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HealthDataListPage : ContentPage
    {
        public HealthDataListPage()
        {
            InitializeComponent();
        }

        private async void ListView_OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (BindingContext is ISelectableHealthDataItem healthDataItemListViewModel && e.SelectedItem != null)
            {
                await healthDataItemListViewModel.SelectHealthDataItemAsync(e.SelectedItem);
            }

            // Clearing the selection lets the same row be selected again; it re-raises
            // ItemSelected with a null item, which the null check above ignores.
            HealthDataListListView.SelectedItem = null;
        }
    }
}
