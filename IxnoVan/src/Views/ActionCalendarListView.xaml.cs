/*
 * Hosts a list that forwards each tapped row to the bound view model's item command, then clears
 * the selection.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ActionCalendarListView : ContentView
    {
        public ActionCalendarListView()
        {
            InitializeComponent();
        }

        private void LvActionCalendarList_OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            ViewModels.ActionCalendarListViewModel vm = BindingContext as ViewModels.ActionCalendarListViewModel;

            if (vm != null && e.SelectedItem != null)
                vm.ItemSelectedCommand.Execute(e.SelectedItem as ItemViewModels.ActionCalendarListItemViewModel);

            // Clearing lets the same row be tapped again; the reset fires this handler once more
            // with a null item, which the check above skips.
            LvActionCalendarList.SelectedItem = null;
        }
    }
}
